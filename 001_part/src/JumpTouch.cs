/*
 * A component whose Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class JumpTouch : MonoBehaviour {
	
	
	public  void Start () {
	}
	
	public  void Update () {
	}
}
