using UnityEngine;

[System.Serializable]
public class Rotate180 : MonoBehaviour {
	
	
	public GameObject melc;
	public bool check;
	/// <summary>
	/// Each Melc pass sets the rotation's y angle, alternating between 180 and 0 degrees and flipping
	/// check each time.
	/// </summary>
	public  void OnTriggerEnter2D (Collider2D other) {
		bool isTrue = true;
		if(other.gameObject.tag=="Melc")
		{
			if(check==isTrue)
			{
				Quaternion rotation=other.gameObject.transform.rotation;
				rotation.eulerAngles=new Vector3(rotation.eulerAngles.x,180,rotation.eulerAngles.z);
				other.gameObject.transform.rotation=rotation;
				check=false;
			}
			else
			{
				Quaternion rotation=other.gameObject.transform.rotation;
				rotation.eulerAngles=new Vector3(rotation.eulerAngles.x,0,rotation.eulerAngles.z);
				other.gameObject.transform.rotation=rotation;
				check=true;
			}
		}
	}
}
