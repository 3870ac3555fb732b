using UnityEngine;

[System.Serializable]
public class Stop : MonoBehaviour {
	
	
	public GameObject LevelFailed;
	public GameObject Plancton;
	/// <summary>
	/// Kills the player on contact, or is itself destroyed by a Bullet.
	/// </summary>
	public  void OnTriggerEnter2D (Collider2D other) {
		if(((((Component)((Component)other).GetComponent(typeof(Collider2D)))) as Collider2D).tag=="Player")
		{
			((LevelFaileds)this.LevelFailed.GetComponent(typeof(LevelFaileds))).enabled=true;
		}
		if(((((Component)((Component)other).GetComponent(typeof(Collider2D)))) as Collider2D).tag=="Bullet")
		{
			// The two-second delay lets this object linger before removal, while the bullet goes
			// at once.
			UnityEngine.Object.Destroy(((Component)this).gameObject, 2);
			UnityEngine.Object.Destroy(((Component)other).gameObject);
			// Sets Plancton's velocity to this object's up vector.
			Plancton.GetComponent<Rigidbody2D>().velocity=((Component)this).transform.up;
		}
	}
}
