/*
 * A menu button set up through its bool flags. A touch beginning on this GUITexture shows the
 * pressed texture and plays Sound. Lifting the finger restores the normal texture and performs
 * every action whose flag is set, either loading a scene or opening a web page.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class TOuchMenu : MonoBehaviour {
	
	
	public GameObject Texture1;
	public GameObject Texture2;
	public int l;
	public bool Play;
	public bool Credits;
	public bool MoreGames;
	public bool Facebook;
	public bool StarButton;
	public bool Replay;
	public bool Home;
	public bool Back;
	public AudioSource Sound;
	public  void Update () {
		bool isTrue = true;
		int i = 0;
		while (i<Input.touchCount) {
			if(((GUITexture)GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(i).position))
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					Texture1.SetActive(false);
					Texture2.SetActive(true);
					Sound.GetComponent<AudioSource>().Play();
				}
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
					Texture1.SetActive(true);
					Texture2.SetActive(false);
					// The flags are checked one after another with no else, so setting several
					// fires several actions from a single release.
					if(Play==isTrue)
					{
						// Play loads scene index l, while the other scene actions load fixed scene
						// names.
						Application.LoadLevel(l);
					}
					if(Credits==isTrue)
					{
						Application.LoadLevel("Credits1111");
					}
					if(Back==isTrue)
					{
						Application.LoadLevel("Menu222");
					}
					if(MoreGames==isTrue)
					{
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames");
					}
					if(Facebook==isTrue)
					{
						Application.OpenURL("https://www.facebook.com/examplestudio/");
					}
					if(StarButton==isTrue)
					{
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rategame");
					}
					if(Replay==isTrue)
					{
						Application.LoadLevel("Level1");
					}
					if(Home==isTrue)
					{
						Application.LoadLevel("Menu");
					}
				}
			}
			++i;
		}
	}
}
