using UnityEngine;

/// <summary>
/// Failure screen holder that is enabled by the hazard scripts: freezes the player, shows GameOver
/// and loads Level once rateTime seconds have passed.
/// </summary>
[System.Serializable]
public class LevelFaileds : MonoBehaviour {
	
	
	public GameObject EnabledLight;
	public int n;
	public GameObject Player;
	public GameObject BestScore;
	public int Level;
	public GameObject Score;
	public GameObject GameOver;
	public GameObject Save;
	public int rateTime;
	public AudioSource Sound;
	float TimeRate;
	public  void Start () {
		((Character)Player.GetComponent(typeof(Character))).enabled=false;
		GameOver.SetActive(true);
		Sound.GetComponent<AudioSource>().Play();
		TimeRate=Time.time+rateTime;
	}
	
	public  void Update () {
		if(Time.time<=TimeRate) return;
		Application.LoadLevel(Level);
	}
}
