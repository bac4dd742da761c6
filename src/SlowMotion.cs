using UnityEngine;

/// <summary>
/// Pickup that starts slow motion when the player touches it.
/// </summary>
public class SlowMotion : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.name == "Player") {
			if (!Pause.slow){
				Pause.Slow();
			}
			// A repeat pickup restarts the timer instead of ending the effect.
			Pause.time = 0;
			gameObject.GetComponent<AudioSource>().Play();
			// Moved off screen so the sound can finish before the object is destroyed.
			gameObject.transform.position = new Vector2(40,0);
			Destroy(transform.gameObject,0.5f);

		}
	}
}
