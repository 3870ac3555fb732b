/*
 * When the Player enters this trigger, enables Plancton's PlanctonGo so it starts moving left.
 */
using UnityEngine;

[System.Serializable]
public class TrigGoPlancton : MonoBehaviour {
	
	
	public GameObject Plancton;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Player")
		{
			((PlanctonGo)this.Plancton.GetComponent(typeof(PlanctonGo))).enabled=true;
		}
	}
}
