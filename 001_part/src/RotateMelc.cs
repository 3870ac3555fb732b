using UnityEngine;

[System.Serializable]
public class RotateMelc : MonoBehaviour {
	
	
	public GameObject Melc;
	public int rot;
	/// <summary>
	/// On Melc contact, sets the assigned Melc's raw quaternion y to rot.
	/// </summary>
	public  void OnTriggerEnter2D (Collider2D other) {
		if(((Component)other).gameObject.tag=="Melc")
		{
			int y=rot;
			Quaternion rotation=Melc.transform.rotation;
			rotation.y=y;
			Melc.transform.rotation=rotation;
		}
	}
}
