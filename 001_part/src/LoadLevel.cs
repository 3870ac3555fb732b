/*
 * A menu button: a touch on this GUITexture plays SoundButton when it begins and loads scene c
 * when it ends over the texture.
 */
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour {
	
	
	public int c;
	public AudioSource SoundButton;
	public  void Update () {
		int i = 0;
		while (i<Input.touchCount) {
			if(((GUITexture)GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(i).position))
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					this.SoundButton.GetComponent<AudioSource>().Play();
				}
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
					Application.LoadLevel(c);
				}
			}
			++i;
		}
	}
}
