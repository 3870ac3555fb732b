using UnityEngine;

[System.Serializable]
public class RotateMelc : MonoBehaviour {
	
	
	public GameObject Melc;
	public int rot;
	/// <summary>
	/// On Melc contact, sets the assigned Melc's y angle to rot degrees.
	/// </summary>
	public  void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag=="Melc")
		{
			Quaternion rotation=Melc.transform.rotation;
			rotation.eulerAngles=new Vector3(rotation.eulerAngles.x,rot,rotation.eulerAngles.z);
			Melc.transform.rotation=rotation;
		}
	}
}
