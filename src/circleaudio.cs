/*
 * On any collision, plays its clip unless a sound is already playing, so rapid hits don't restart
 * it.
 */
using UnityEngine;

public class circleaudio : MonoBehaviour {
	public AudioClip audio;

	void OnCollisionEnter2D (Collision2D col)
	{
		if (!gameObject.GetComponent<AudioSource> ().isPlaying) {
			gameObject.GetComponent<AudioSource> ().clip = audio;
			gameObject.GetComponent<AudioSource> ().Play ();
		}



	}
}
