/*
 * Destroys this object when it enters a Ground-tagged collider.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBullet : MonoBehaviour {
	
	
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.GetComponent(typeof(Collider2D)).tag=="Ground")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
