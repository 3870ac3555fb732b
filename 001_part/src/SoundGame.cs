using UnityEngine;

/// <summary>
/// Persistent music holder. The first instance becomes the shared control.
/// </summary>
[System.Serializable]
public class SoundGame : MonoBehaviour {
	
	
	public static SoundGame control;
	public GameObject e;
	public bool StopSound;
	public  void Awake () {
		// Later instances do not replace control but still persist.
		if(control==null) control=this;
		UnityEngine.Object.DontDestroyOnLoad(((Component)this).gameObject);
	}
	
	public  void Start () {
		StopSound=false;
	}
	
	public  void Update () {
		bool isTrue = true;
		// Once StopSound is set, the music object e is deactivated every frame.
		if(control.StopSound==isTrue)
		{
			e.SetActive(false);
		}
	}
}
