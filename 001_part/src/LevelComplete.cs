/*
 * A completion screen whose setup sits in Start, which Unity runs the first time the component is
 * enabled, for example by LevelEnd. Start turns off the first n lights, shows b and TapContinue,
 * hides the eight buttons, disables the player's Character and hides Golden. After that, a single
 * touch loads scene Level.
 */
using UnityEngine;

[System.Serializable]
public class LevelComplete : MonoBehaviour {
	
	
	public GameObject[] EnabledLight;
	public GameObject b;
	public GameObject TapContinue;
	public int n;
	public GameObject Player;
	public GameObject Golden;
	public GameObject LevelCompleteScript;
	public int Level;
	public AudioSource Sound;
	public GameObject Button1;
	public GameObject Button2;
	public GameObject Button3;
	public GameObject Button4;
	public GameObject Button5;
	public GameObject Button6;
	public GameObject Button7;
	public GameObject Button8;
	public  void Start () {
		// n must not exceed EnabledLight's length.
		for(int i = 0; i < n; i++)
		{
			((Light)EnabledLight[i].GetComponent(typeof(Light))).enabled=false;
		}
		b.SetActive(true);
		TapContinue.SetActive(true);
		Button1.SetActive(false);
		Button2.SetActive(false);
		Button3.SetActive(false);
		Button4.SetActive(false);
		Button5.SetActive(false);
		Button6.SetActive(false);
		Button7.SetActive(false);
		Button8.SetActive(false);
		((Character)Player.GetComponent(typeof(Character))).enabled=false;
		this.Golden.SetActive(false);
		Sound.GetComponent<AudioSource>().Play();
	}
	
	public  void Update () {
		// Only exactly one touch counts; zero or two fingers do nothing.
		if(Input.touchCount!=1) return;
		
		Application.LoadLevel(Level);
	}
}
