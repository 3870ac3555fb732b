using UnityEngine;

/// <summary>
/// Persistent music holder. The first instance becomes the shared control; later ones are destroyed.
/// </summary>
[System.Serializable]
public class SoundGame : MonoBehaviour {
	
	
	public static SoundGame control;
	public GameObject e;
	public bool StopSound;
	public  void Awake () {
		// A later instance, such as the one in a reloaded scene, is destroyed so only control plays.
		if(control==null) control=this;
		else
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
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
