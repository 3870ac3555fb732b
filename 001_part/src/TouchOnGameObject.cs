using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class TouchOnGameObject : MonoBehaviour {
	
	
	public int level;
	public  void Update () {
		// Uses Boo runtime equality between the touch count and 1.
		if(RuntimeServices.EqualityOperator(Input.touchCount, 1))
		{
			int i = 0;
			while (i<Input.touchCount) {
				// The touch's screen position is taken into the world and must fall on this object's
				// collider.
				if(((Collider2D)GetComponent(typeof(Collider2D))).OverlapPoint(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position)))
				{
					if(Input.GetTouch(i).phase==TouchPhase.Began)
					{
						Application.LoadLevel(level);
					}
				}
				++i;
			}
		}
	}
}
