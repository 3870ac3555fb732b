/*
 * A settings toggle: a touch ending on this GUITexture plays the click, swaps the two textures and
 * mutes or unmutes a source. The Sound flag targets SettingSound and Music targets MusicSource.
 * Check sets the direction and isn't changed here, so a given instance only mutes or only unmutes.
 */
using UnityEngine;

[System.Serializable]
public class soundbuttonMute : MonoBehaviour {
	
	
	public GameObject Texture1;
	public GameObject Texture2;
	public AudioSource SoundButton;
	public AudioSource SettingSound;
	public AudioSource MusicSource;
	public bool Check;
	public bool Music;
	public bool Sound;
	public  void Update () {
		bool isTrue = true;
		int i = 0;
		while (i<Input.touchCount) {
			if(((GUITexture)GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(i).position))
			{
				// If both Sound and Music are set, one release changes both sources.
				if(Sound==isTrue)
				{
					if(Check==isTrue)
					{
						// When Check is true, the button mutes and shows Texture2; when false, it
						// unmutes and shows Texture1.
						if(Input.GetTouch(i).phase==TouchPhase.Ended)
						{
							Texture1.SetActive(false);
							Texture2.SetActive(true);
							this.SoundButton.GetComponent<AudioSource>().Play();
							SettingSound.GetComponent<AudioSource>().mute=true;
						}
					}
					if(!Check)
					{
						if(Input.GetTouch(i).phase==TouchPhase.Ended)
						{
							Texture1.SetActive(true);
							Texture2.SetActive(false);
							this.SoundButton.GetComponent<AudioSource>().Play();
							SettingSound.GetComponent<AudioSource>().mute=false;
						}
					}
				}
				if(Music==isTrue)
				{
					if(Check==isTrue)
					{
						if(Input.GetTouch(i).phase==TouchPhase.Ended)
						{
							Texture1.SetActive(false);
							Texture2.SetActive(true);
							this.SoundButton.GetComponent<AudioSource>().Play();
							MusicSource.GetComponent<AudioSource>().mute=true;
						}
					}
					if(!Check)
					{
						if(Input.GetTouch(i).phase==TouchPhase.Ended)
						{
							Texture1.SetActive(true);
							Texture2.SetActive(false);
							this.SoundButton.GetComponent<AudioSource>().Play();
							MusicSource.GetComponent<AudioSource>().mute=false;
						}
					}
				}
			}
			++i;
		}
	}
}
