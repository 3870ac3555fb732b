/*
 * On colliding with the Player, halts its forward motion; setting stopPlayer lets Character's next
 * jump resume it.
 */
using UnityEngine;

[System.Serializable]
public class Stars : MonoBehaviour {
	
	
	public GameObject Player;
	public  void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag=="Player")
		{
			((Character)Player.GetComponent(typeof(Character))).move=false;
			((Character)Player.GetComponent(typeof(Character))).stopPlayer=true;
		}
	}
}
