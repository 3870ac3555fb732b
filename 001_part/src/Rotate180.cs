using UnityEngine;

[System.Serializable]
public class Rotate180 : MonoBehaviour {
	
	
	public GameObject melc;
	public bool check;
	/// <summary>
	/// Each Melc pass writes the rotation's y component, alternating between 180 and 0 and flipping
	/// check each time.
	/// </summary>
	public  void OnTriggerEnter2D (Collider2D other) {
		bool isTrue = true;
		if(((Component)other).gameObject.tag=="Melc")
		{
			if(check==isTrue)
			{
				int y=180;
				Quaternion rotation=((Component)other).gameObject.transform.rotation;
				// This sets a raw quaternion component, not an Euler angle.
				rotation.y=y;
				((Component)other).gameObject.transform.rotation=rotation;
				check=false;
			}
			else
			{
				int y=0;
				Quaternion rotation=((Component)other).gameObject.transform.rotation;
				rotation.y=y;
				((Component)other).gameObject.transform.rotation=rotation;
				check=true;
			}
		}
	}
}
