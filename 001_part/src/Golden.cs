/*
 * A collectible: on Player contact it adds one to the Player's Score component, plays Sound and
 * destroys itself, and it ignores other colliders.
 */
using UnityEngine;

[System.Serializable]
public class Golden : MonoBehaviour {
	
	
	public int NumberScore;
	public GameObject Player;
	public AudioSource Sound;
	public bool Visible;
	public  void OnTriggerEnter2D (Collider2D col) {
		if(col.GetComponent(typeof(Collider2D)).tag!="Player") return;
		
		((Score)Player.GetComponent(typeof(Score))).score+=1;
		Sound.GetComponent<AudioSource>().Play();
		UnityEngine.Object.Destroy(gameObject);
	}
}
