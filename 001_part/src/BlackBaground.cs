using UnityEngine;

/// <summary>
/// Loads build-index scene level from Update once rateTime seconds have passed since the start.
/// </summary>
[System.Serializable]
public class BlackBaground : MonoBehaviour {
	
	
	public int level;
	public float rateTime;
	float time;

	/// <summary>
	/// Records the time at scene start.
	/// </summary>
	public  void Start () {
		time = Time.time;
	}
	
	public  void Update () {
		if(Time.time-time <= rateTime) return;
		Application.LoadLevel(level);
	}
}
