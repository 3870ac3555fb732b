/*
 * A mute button: a touch ending on this GUITexture swaps Texture1 for Texture2, plays d, and stops
 * both SettingSound and the music object held by SoundGame.
 */
using UnityEngine;

[System.Serializable]
public class SoundButton : MonoBehaviour {
	
	
	public GameObject Texture1;
	public GameObject Texture2;
	public AudioSource d;
	public AudioSource SettingSound;
	public  void Update () {
		int i = 0;
		while (i<Input.touchCount) {
			if(((GUITexture)GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(i).position))
			{
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
					Texture1.SetActive(false);
					Texture2.SetActive(true);
					d.GetComponent<AudioSource>().Play();
					SettingSound.GetComponent<AudioSource>().Stop();
					// Relies on a SoundGame instance having set control in its Awake.
					SoundGame.control.e.GetComponent<AudioSource>().Stop();
				}
			}
			++i;
		}
	}
}
