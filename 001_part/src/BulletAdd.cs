/*
 * When a Player-tagged collider enters this trigger, plays Sound and destroys the assigned Bullet
 * object rather than this one.
 */
using UnityEngine;

[System.Serializable]
public class BulletAdd : MonoBehaviour {
	
	
	public GameObject Player;
	public AudioSource Sound;
	public GameObject Bullet;
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag!="Player") return;
		
		Sound.GetComponent<AudioSource>().Play();
		UnityEngine.Object.Destroy(Bullet);
	}
}
