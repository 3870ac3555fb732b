/*
 * When the Player enters this trigger, enables LevelFaileds on LevelFailedScript, which starts the
 * failure screen and the timed reload.
 */
using UnityEngine;

[System.Serializable]
public class LevelFailed : MonoBehaviour {
	
	
	public GameObject LevelFailedScript;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Player")
		{
			((LevelFaileds)this.LevelFailedScript.GetComponent(typeof(LevelFaileds))).enabled=true;
		}
	}
}
