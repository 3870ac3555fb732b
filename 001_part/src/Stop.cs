/*
 * A hazard a bullet can clear: the Player touching it triggers LevelFaileds, while a Bullet is
 * destroyed at once and this object two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Stop : MonoBehaviour {
	
	
	public GameObject LevelFailed;
	public GameObject Plancton;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Player")
		{
			((LevelFaileds)this.LevelFailed.GetComponent(typeof(LevelFaileds))).enabled=true;
		}
		if(other.GetComponent(typeof(Collider2D)).tag=="Bullet")
		{
			UnityEngine.Object.Destroy(gameObject, 2);
			UnityEngine.Object.Destroy(other.gameObject);
			// transform.up has length one, so Plancton moves one unit per second along this
			// object's up axis.
			Plancton.GetComponent<Rigidbody2D>().velocity=transform.up;
		}
	}
}
