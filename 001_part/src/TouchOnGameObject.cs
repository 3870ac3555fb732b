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
				// Requires exact float equality between the screen-space touch position and the
				// world position.
				if(Input.GetTouch(i).position.x==((Component)this).gameObject.transform.position.x)
				{
					if(Input.GetTouch(i).position.y==((Component)this).gameObject.transform.position.y)
					{
						if(Input.GetTouch(i).phase==TouchPhase.Began)
						{
							Application.LoadLevel(level);
						}
					}
				}
				++i;
			}
		}
	}
}
