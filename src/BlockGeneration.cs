/*
 * Runs a round: places the platform saved in PlayerPrefs, spawns a random falling block each time
 * a countdown runs out, sometimes adds a hazard or pickup, and raises a static score that the lose
 * scene reads. The countdown's reset value shrinks on each spawn, so blocks come faster. OnGUI
 * draws the score and the saved star count.
 */
using UnityEngine;

public class BlockGeneration : MonoBehaviour {
	
	public GameObject[] block;
	public float height;
	public Texture sprite;
	public GameObject deathblock;
	public GameObject liftblock;
	public GameObject player;
	public GameObject clock;
	public GameObject star;
	public GameObject plat1;
	public GameObject plat2;
	public GameObject plat3;
	public static float stars;
	public static float time;
	public float timer;
	public float timelimit;
	public float deltat;
	/// <summary>
	/// t is the current spawn interval and k is the score rate set by the platform choice.
	/// </summary>
	float t, k;
	float d;
	public Font myfont;


	// Use this for initialization
	void Start () {
		// If the saved platform is none of 1 to 3, no platform is placed and k stays 0, so the
		// score never rises.
		if (PlayerPrefs.GetInt("platform") == 1)
		{
			Instantiate(plat1, new Vector3(0,-4), Quaternion.identity);
			k = 1;
		}
		if (PlayerPrefs.GetInt("platform") == 2)
		{
			Instantiate(plat2, new Vector3(0,-4), Quaternion.identity);
			k = 1.5f;
		}
		if (PlayerPrefs.GetInt("platform") == 3)
		{
			Instantiate(plat3, new Vector3(0,-4), Quaternion.Euler(0, 0, 45));
			k = 1.25f;
		}
		t = timer;
		time = 0;
		int blockIndex = Random.Range(0, block.Length);
		Instantiate(block[blockIndex], new Vector3(Random.Range(-9, 9), height, 1), Quaternion.identity);

	}
	
	// Update is called once per frame
	void Update () {
		if (!player)
			Application.LoadLevel("LoseScene");
		
		if (player && !Pause.paused)
			time = time + k * Time.deltaTime / Time.timeScale;
		if (timer > 0)
			timer = timer - Time.deltaTime;
		if (timer < 0) {
			int blockIndex = Random.Range(0, block.Length);
			Instantiate(block[blockIndex], new Vector3(Random.Range (-9, 9), height, 1), Quaternion.identity);
			// k1 is 0 to 39: 1 to 5 add a lift block, 6 a clock, 7 to 10 a star, 11 to 16 a death
			// block at x = 25 or -25, and the rest add nothing.
			int k1 =  Random.Range(0, 40);
			if (k1 >= 11 & k1 <= 16) {
				int k2 = Random.Range (0, 2);
				
				if (k2 == 0)
					k2 = -1;
				
				Instantiate(deathblock, new Vector3(25 * k2, Random.Range(0, 5)), Quaternion.identity);
			}
			if (k1 <= 5 & k1 >= 1)
				Instantiate (liftblock, new Vector3(Random.Range(-9, 9), -height, 1), Quaternion.identity);
			
			if (k1 == 6)
				Instantiate (clock, new Vector3(Random.Range(-9, 9), height, -1), Quaternion.identity);
			
			if (k1 <= 10 & k1 >= 7)
				Instantiate (star, new Vector3(Random.Range(-9, 9), height, -1), Quaternion.identity);
			
			// With timer 2, deltat 0.1 and timelimit 0.5, the intervals run 1.9, 1.8 and so on
			// until t is no longer above 0.5.
			if (t > timelimit)
				t = t - deltat;
			timer = t;
			
		}
		
	}
	void OnGUI()
	{
		
		d = Screen.height / 10;
		GUIStyle s = new GUIStyle();
		s.fontSize = Screen.height/12;
		s.alignment = TextAnchor.MiddleLeft;
		s.font = myfont;
		s.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		
		GUIStyle s1 = new GUIStyle();
		s1.fontSize = Screen.height/12;
		s1.alignment = TextAnchor.MiddleLeft;
		s1.font = myfont;
		s1.normal.textColor = new Color(0.2f, 0.6f, 0.2f);
		
		// The score turns green once it passes the saved best, but only after a best has been
		// recorded.
		if (time > PlayerPrefs.GetFloat("best") && PlayerPrefs.GetInt("CheckFirst") == 1) {
			GUI.Box(new Rect(10, 10, Screen.width/3 , Screen.height/5f), "Score " + time.ToString("0"), s1);
		} else
			GUI.Box(new Rect(10, 10, Screen.width/3 , Screen.height/5f), "Score " + time.ToString("0"), s);
		GUI.DrawTexture(new Rect(10, Screen.height/5, 2*d, 2* d), sprite, ScaleMode.ScaleToFit);
		GUI.Box(new Rect(2*d + 10, Screen.height/5 + 10, 2*d, 2* d), PlayerPrefs.GetFloat("Stars").ToString("0"), s);
		
	}

}
