/*
 * A pickup: when the object named Player enters its trigger, it plays its clip and adds one to the
 * saved Stars float.
 */
using UnityEngine;

public class Star : MonoBehaviour {
	public AudioClip audio;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.name == "Player") {
			gameObject.GetComponent<AudioSource>().clip = audio;
			gameObject.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetFloat("Stars", PlayerPrefs.GetFloat ("Stars")+1);
			PlayerPrefs.Save ();
			// Moving the star off-screen hides it at once while its sound plays during the
			// one-second delay before it is destroyed.
			gameObject.transform.position = new Vector2(0,-40);	
			Destroy (gameObject,1f);

		}
	}
}
