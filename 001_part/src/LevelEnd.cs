/*
 * When the Player enters this trigger, enables the LevelComplete component on LevelComplet, which
 * brings up the completion screen.
 */
using UnityEngine;

[System.Serializable]
public class LevelEnd : MonoBehaviour {
	
	
	public GameObject LevelComplet;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Player")
		{
			((LevelComplete)this.LevelComplet.GetComponent(typeof(LevelComplete))).enabled=true;
		}
	}
}
