using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Holds the pause and slow-motion state that other scripts read through static fields.
/// </summary>
public class Pause : MonoBehaviour {
	public GameObject ps;
	public GameObject pl;
	public GameObject quit;
	public GameObject restart;
	float d;
	public Texture acceler;
	public Texture noacceler;
	public Texture sound;
	public Texture nosound;
	/// <summary>
	/// Static so that the static Slow method can reach the camera.
	/// </summary>
	public static GameObject cam;
	public float timer;
	/// <summary>
	/// Shared slow-motion clock; SlowMotion resets it to 0 on each pickup.
	/// </summary>
	public static float time;
	public static bool slow;

	public static bool paused = false;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("soundoff") != 1) {
			cam.GetComponent<AudioSource>().Play();		
		}

	
	}
	void Awake(){
		// Set in Awake so Start on this and other objects finds the camera ready.
		cam = GameObject.Find ("Main Camera");
		pl.SetActive (false);
		restart.SetActive (false);
		quit.SetActive (false);
		
		// Resets speed and the static slow flag in case a scene was loaded while paused or slowed.
		Time.timeScale = 1f;
		slow = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame so muting takes effect even after Play in Start.
		if (PlayerPrefs.GetInt ("soundoff") == 1) {
			cam.GetComponent<AudioSource>().Pause();
		}
		if (slow) {
			time += Time.deltaTime;
			// Once slow motion has run longer than timer seconds, calling Slow again turns it off.
			if (time>timer){
				Slow ();
				time = 0;
			}
		}
		
	}
	
	public void Paused(){
		if (!paused) {
			paused = true;			
			// A time scale of zero stops physics and deltaTime-driven motion while paused.
			Time.timeScale=0f;
			cam = GameObject.Find ("Main Camera");
			cam.GetComponent<Grayscale>().enabled=true;
			cam.GetComponent<Blur>().enabled=true;
			cam.GetComponent<AudioSource>().Pause();
		}
		else if (paused) {
			paused = false;		
			// Resumes at the slow-motion speed while its effect is still on.
			Time.timeScale=slow ? 0.66f : 1f;
			cam = GameObject.Find ("Main Camera");

			cam.GetComponent<Grayscale>().enabled=false;
			cam.GetComponent<Blur>().enabled=false;
			cam.GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Toggles slow motion: 0.66 speed with sepia and lower audio pitch, then back to normal speed.
	/// </summary>
	public static void Slow(){
		if (!slow) {
			Time.timeScale = 0.66f;
			slow = true;
			cam.GetComponent<SepiaTone>().enabled=true;
			cam.GetComponent<AudioSource>().pitch = 0.75f;
		} else {
			Time.timeScale = 1f;
			slow = false;
			cam.GetComponent<SepiaTone>().enabled=false;
			cam.GetComponent<AudioSource>().pitch = 1f;
		}
	}
	public void loadmenu(){
		Application.LoadLevel ("Main");
		BlockGeneration.time=0;
		// Called while paused, this toggles the pause state off and restores the time scale.
		Paused ();
	}
	public void reload(){
		Application.LoadLevel ("Game");
		BlockGeneration.time = 0;
		Paused ();
	}
}
