/*
 * Moves this object left at Speed units per second each frame.
 */
using UnityEngine;

[System.Serializable]
public class PlanctonGo : MonoBehaviour {
	
	
	public float Speed;
	public  void Start () {
	}
	
	public  void Update () {
		transform.Translate(-Speed*Time.deltaTime,0,0);
	}
}
