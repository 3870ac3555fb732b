/*
 * Moves this object right each frame and scrolls the camera and a background object at the same
 * speed. The scroll pauses while the player is more than 0.13 units behind the camera, and it
 * stops for good once the camera passes CameraLimit. A jump, triggered by a new touch or the Space
 * key, sets upward velocity only after landing on a "Ground" collider and once the cooldown has
 * passed.
 */
using UnityEngine;

public class Character : MonoBehaviour {

	public float speed, speedCam;
	public float JumpDistance, JumpDistance2;
	public GameObject cam;
	public GameObject Player;
	public bool jump;
	public float rateJump;
	public GameObject MoveBack;
	public float smooth;
	public float CameraLimit;
	public AudioSource JumpSound;
	public bool Anim; //Troca de animacao
	public bool stopCam, stopPlayer, move;
	private float nextJump;
	private float DifPositionCam;
	private bool moveCam;
	private float cpx;
	private float ppx;

	private Animator anim;

	// Use this for initialization
	void Start () {
		move = true;
		stopPlayer = false;
		moveCam = true;
		stopCam = true;
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {


		if(move){
			transform.Translate(speed*Time.deltaTime, 0, 0);
		}

		ppx = Player.transform.position.x;
		cpx = cam.transform.position.x;

		moveCam = true;


		// Example: player at 4.0 and camera at 4.2 give -0.2, which is below -0.13, so the camera
		// waits this frame.
		DifPositionCam = ppx - cpx;

		//Camera acompanha o player a uma certa distancia, independente da velocidade de camera
		if (DifPositionCam < -0.13f) {
			moveCam = false;
		}
		  
		if(!moveCam){
			speedCam = 0;
		}

		if(!stopCam){
			speedCam =0;
		}

		// Only when both flags hold does the camera match the player's speed; otherwise the
		// earlier checks leave it at 0.
		if(moveCam && stopCam){
			speedCam = speed;
		}

		if(Anim){
			anim.enabled = true;
		}

		if(!Anim){
			anim.enabled = false;
		}

		cam.transform.Translate(speedCam*Time.deltaTime, 0, 0);
		MoveBack.transform.Translate(speedCam*Time.deltaTime, 0, 0);

		//Limita a camera
		if (cam.transform.position.x > CameraLimit){
			stopCam = false;
		}


		if(Input.touchCount > 0){
			if (Input.GetTouch(0).phase == TouchPhase.Began){
				// The cooldown needs rateJump seconds between jumps.
				if (jump && Time.time > nextJump){
					nextJump = Time.time + rateJump;
					// A jump also restarts horizontal movement if the player was stopped.
					if(stopPlayer){
						move = true;
						stopPlayer = false;
					}
					GetComponent<Rigidbody2D>().velocity = transform.up * JumpDistance;
					jump = false;
					Anim = false;
					JumpSound.GetComponent<AudioSource>().Play();
				}
			}
		}

		// Because jump becomes false above, a touch and Space in the same frame still give only
		// one jump.
		if(Input.GetKeyDown(KeyCode.Space)){
			if (jump && Time.time > nextJump){
				nextJump = Time.time + rateJump;
				if(stopPlayer){
					move = true;
					stopPlayer = false;
				}
				GetComponent<Rigidbody2D>().velocity = transform.up * JumpDistance;
				jump = false;
				Anim = false;
				JumpSound.GetComponent<AudioSource>().Play();
			}
		}
		
	}

	void OnCollisionEnter2D(Collision2D col){
		// Only contact with a "Ground"-tagged object re-enables jumping and the animator.
		if(col.gameObject.tag == "Ground"){
			jump = true;
			Anim = true;
		}
	}

}
