/*
 * Drives the runner. Each frame it moves this object right at speed and scrolls the camera and
 * MoveBack together. The camera stops while it is ahead of the player or once it passes
 * CameraLimit. A tap or Space makes the player jump while grounded. Other scripts steer it through
 * move and stopPlayer, and Ground contact re-arms jumping.
 */
using UnityEngine;

[System.Serializable]
public class Character : MonoBehaviour {
	
	
	public float speed;
	public float speedCam;
	public float JumpDistance;
	public float JumpDistance2;
	public GameObject cam;
	public GameObject Player;
	public bool jump;
	public float rateJump;
	public GameObject MoveBack;
	public float smooth;
	public float CameraLimit;
	public AudioSource JumpSound;
	public bool Anim;
	public bool stopCam;
	public bool stopPlayer;
	public bool move;
	float nextJump;
	float DifPositionCam;
	bool moveCam;
	float cpx;
	float ppx;
	Animator anim;
	public  void Start () {
		move=true;
		stopPlayer=false;
		moveCam=true;
		stopCam=true;
		anim=((Animator)GetComponent(typeof(Animator)));
	}
	
	public  void Update () {
		bool isTrue = true;
		if(move==isTrue)
		{
			transform.Translate(speed*Time.deltaTime,0,0);
		}
		ppx=Player.transform.position.x;
		cpx=cam.transform.position.x;
		moveCam=true;
		// The camera holds still while it is more than 0.13 units ahead of the player: player x
		// 2.0 and camera x 2.2 give -0.2, which stops it.
		DifPositionCam=ppx-cpx;
		if(DifPositionCam<-0.13f)
		{
			moveCam=false;
		}
		if(!moveCam)
		{
			speedCam=0;
		}
		if(!stopCam)
		{
			speedCam=0;
		}
		// The camera matches the player's speed only when it isn't too far ahead and hasn't passed
		// CameraLimit; stopCam is set true only in Start.
		if(moveCam==isTrue&stopCam==isTrue)
		{
			speedCam=speed;
		}
		if(Anim==isTrue)
		{
			anim.enabled=true;
		}
		if(!Anim)
		{
			anim.enabled=false;
		}
		cam.transform.Translate(speedCam*Time.deltaTime,0,0);
		MoveBack.transform.Translate(speedCam*Time.deltaTime,0,0);
		if(cam.transform.position.x>CameraLimit)
		{
			stopCam=false;
		}
		int i = 0;
		while (i<Input.touchCount) {
			if(Input.GetTouch(i).phase==TouchPhase.Began&jump==isTrue&Time.time>nextJump)
			{
				// rateJump is the cooldown between jumps, and jump stays false until
				// OnCollisionEnter2D sees Ground again.
				nextJump=Time.time+rateJump;
				if(stopPlayer==isTrue)
				{
					move=true;
					stopPlayer=false;
				}
				GetComponent<Rigidbody2D>().velocity=transform.up*JumpDistance;
				jump=false;
				Anim=false;
				JumpSound.GetComponent<AudioSource>().Play();
			}
			++i;
		}
		if(Input.GetKeyDown(KeyCode.Space)&jump==isTrue&Time.time>nextJump)
		{
			nextJump=Time.time+rateJump;
			if(stopPlayer==isTrue)
			{
				move=true;
				stopPlayer=false;
			}
			GetComponent<Rigidbody2D>().velocity=transform.up*JumpDistance;
			jump=false;
			Anim=false;
			JumpSound.GetComponent<AudioSource>().Play();
		}
	}
	
	public  void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag=="Ground")
		{
			jump=true;
			Anim=true;
		}
	}
}
