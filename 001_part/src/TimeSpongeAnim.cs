using UnityEngine;

[System.Serializable]
public class TimeSpongeAnim : MonoBehaviour {
	
	
	public float time;
	public int rateTime;
	public GameObject Sponge;
	public  void Start () {
	}
	
	/// <summary>
	/// Enables Sponge's Animator based on the time check and then changes rateTime.
	/// </summary>
	public  void Update () {
		time=Time.time+rateTime;
		if(!(Time.time<=time))
		{
			((Animator)Sponge.GetComponent(typeof(Animator))).enabled=true;
			// The cast truncates the value, so it is a whole number of seconds.
			rateTime=(int)(Time.time+1.25f);
		}
	}
}
