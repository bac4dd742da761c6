/*
 * Homing projectile. One spawned at positive x flies left; otherwise it is turned 180 degrees and
 * flies right, at 10 units per second horizontally. Until it passes 5 units beyond the player, its
 * vertical velocity is set to the vertical gap to the player and it turns to face that heading;
 * after that it keeps its last heading. Its audio follows the pause state, and it is destroyed
 * beyond |x| 30. On a collision it spawns an explosion and also destroys the other object unless
 * that object's name contains Platform.
 */
using UnityEngine;
using System;

public class autotarget : MonoBehaviour {
	GameObject player;
	int k;
	float angle;
	Vector2 speed;
	Vector2 dir;
	public GameObject explosion;
	
	Rigidbody2D rb;
	// Use this for initialization
	void Start () {
		rb = gameObject.GetComponent<Rigidbody2D>();
		player = GameObject.Find ("Player");
		if (gameObject.transform.position.x > 0f) {
			k=-1;
		} else {
			gameObject.transform.rotation = Quaternion.Euler(0,0,180);
			k=1;
		}
		speed.x = 10*k;
	}
	
	// Update is called once per frame
	void Update () { 
		if (Pause.paused) {
			pause ();
		} else {
			play();
		}
		if (Mathf.Abs (gameObject.transform.position.x)>30f) {
			Destroy(gameObject);
		}
		if (player) {
			if (((gameObject.transform.position.x < player.transform.position.x + 5f) && k==1) || ((gameObject.transform.position.x > player.transform.position.x - 5f) && k==-1)){
				// Vertical speed equals the gap, so the projectile closes faster when far away: a
				// gap of 4 gives speed.y = 4.
				speed.y = player.transform.position.y - gameObject.transform.position.y;
			}
			rb.velocity = speed;
			// Vector2.Angle is unsigned, from 0 to 180, so the angle is negated when the
			// projectile is below the player.
			angle = Vector2.Angle (new Vector2(-1,0), speed);
			if (gameObject.transform.position.y < player.transform.position.y) {
				angle *= -1;
			}
			
			if (((gameObject.transform.position.x < player.transform.position.x + 5f) && k==1) || ((gameObject.transform.position.x > player.transform.position.x - 5f) && k==-1)){
				gameObject.transform.rotation = Quaternion.Euler (0, 0, angle);
			}
		}
	}
	void OnCollisionEnter2D (Collision2D coll)
	{
		Vector3 pos = gameObject.transform.position;
		Instantiate(this.explosion, pos, Quaternion.identity);
		if (!coll.gameObject.name.Contains("Platform")) {
			Destroy (coll.gameObject,0.15f);
			Destroy (gameObject);
		} else {
			Destroy (gameObject);
		}
	}
	
	
	/// <summary>
	/// Rotates point about the origin by angle, given in radians.
	/// </summary>
	private Vector2 rotate(Vector2 point, float angle){
		Vector2 newpoint;
		newpoint.x = point.x * Mathf.Cos (angle) - point.y * Mathf.Sin (angle);
		newpoint.y = point.x * Mathf.Sin (angle) + point.y * Mathf.Cos (angle);
		return newpoint;
	} 
	private void pause(){
		if (gameObject.GetComponent<AudioSource>().isPlaying) {
			gameObject.GetComponent<AudioSource>().Pause();		
		}
	}
	private void play(){
		if (!gameObject.GetComponent<AudioSource>().isPlaying) {
			gameObject.GetComponent<AudioSource>().Play();		
		}
		}
	}
