/*
 * A hazard: a Player entering this trigger enables LevelFaileds on the LevelFailed object.
 */
using UnityEngine;

[System.Serializable]
public class Sketch : MonoBehaviour {
	
	
	public GameObject LevelFailed;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Player")
		{
			((LevelFaileds)this.LevelFailed.GetComponent(typeof(LevelFaileds))).enabled=true;
		}
	}
}
