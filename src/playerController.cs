/*
 * Sets the player's horizontal velocity to maxSpeed times move (-1, 0 or 1). When acceleration is
 * 1, move comes from device tilt and the left and right objects are hidden. Otherwise move keeps
 * the value last passed to Move and drops to 0 when no touch is present. Jump is public and checks
 * the ground only at the moment it is called.
 */
using UnityEngine;

public class playerController : MonoBehaviour {
	public float maxSpeed = 5f;
	public int move;
	public float groundedRadius;
	public Transform groundCheck;
	public LayerMask ground;
	public bool grounded;
	public float jumpforce;
	public AudioClip jump;
	public GameObject left;
	public GameObject right;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("acceleration") == 1) {
			left.SetActive(false);
			right.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.acceleration.x < -0.1f && PlayerPrefs.GetInt ("acceleration") == 1) {
			move = -1;
		}
		if (Input.acceleration.x > 0.1f && PlayerPrefs.GetInt ("acceleration") == 1) {
			move = 1;
		} 
		// Tilt strictly between -0.1 and 0.1 stops the player; exactly ±0.1 matches none of the
		// three tests and keeps the previous direction.
		if (Mathf.Abs(Input.acceleration.x) < 0.1f && PlayerPrefs.GetInt ("acceleration") == 1) {
			move = 0;
		}
		
		if (Input.touchCount == 0 && PlayerPrefs.GetInt ("acceleration") != 1) {
			move = 0;
		}
		Move (move);

	}
	public void Move(int InputAxis){

		// While paused, input is ignored and the velocity is left unchanged.
		if (!Pause.paused){
			move = InputAxis;	
			// Vertical velocity is kept so that gravity and jumps are not cancelled.
			GetComponent<Rigidbody2D>().velocity = new Vector2 (maxSpeed * move, GetComponent<Rigidbody2D>().velocity.y );
		}
		
	}
	public void Jump(){
		// Checks for ground with a circle of groundedRadius at groundCheck against the ground
		// layers.
		grounded = Physics2D.OverlapCircle (groundCheck.position, groundedRadius, ground);
		if (grounded && !Pause.paused){
			GetComponent<Rigidbody2D>().AddForce(new Vector2 (0, jumpforce));
			gameObject.GetComponent<AudioSource>().clip = jump;
			gameObject.GetComponent<AudioSource>().Play();

			
			
		}		
	}
}
