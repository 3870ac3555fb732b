using UnityEngine;

[System.Serializable]
public class TimeSpongeAnim : MonoBehaviour {
	
	
	public float time;
	public int rateTime;
	public GameObject Sponge;
	public  void Start () {
		time=Time.time+rateTime;
	}
	
	/// <summary>
	/// Enables Sponge's Animator once rateTime seconds have passed since Start, and then changes
	/// rateTime.
	/// </summary>
	public  void Update () {
		if(Time.time>time)
		{
			((Animator)Sponge.GetComponent(typeof(Animator))).enabled=true;
			// The cast truncates the value, so it is a whole number of seconds.
			rateTime=(int)(Time.time+1.25f);
		}
	}
}
