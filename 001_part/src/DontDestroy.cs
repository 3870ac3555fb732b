/*
 * Marks this object in Awake so it survives scene loads.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour {
	
	
	public  void Awake () {
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}
}
