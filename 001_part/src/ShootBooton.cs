/*
 * Fires a projectile: Shoot clones rocketPrefab at barrelEnd's position and rotation and pushes it
 * along barrelEnd's right axis.
 */
using UnityEngine;

[System.Serializable]
public class ShootBooton : MonoBehaviour {
	
	
	public Rigidbody2D rocketPrefab;
	public Transform barrelEnd;
	public int speedShoot;
	public GameObject Player;
	public GameObject ShootTexture1;
	public GameObject ShootTexture2;
	Rigidbody2D rocketInstatiate;
	public AudioSource Sound;
	public  void Start () {
	}
	
	public  void Update () {
	}
	
	public  void Shoot () {
		// Each call overwrites rocketInstatiate, so it holds only the latest shot.
		this.rocketInstatiate=((Rigidbody2D)(UnityEngine.Object.Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation)));
		this.rocketInstatiate.AddForce(barrelEnd.right*speedShoot);
	}
}
