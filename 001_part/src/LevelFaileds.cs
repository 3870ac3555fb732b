using UnityEngine;

/// <summary>
/// Failure screen holder that is enabled by the hazard scripts. Update is empty.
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
	public  void Update () {
	}
}
