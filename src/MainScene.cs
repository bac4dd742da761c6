/*
 * Draws the main menu each frame with immediate-mode GUI: start, store and exit buttons, two icon
 * toggles kept in PlayerPrefs, and the saved star count. Sizes scale with screen height through d,
 * a tenth of it. The start and store buttons load other scenes and also zero BlockGeneration.time.
 * The toggle buttons have empty labels, so the icon drawn over each one shows the state of its
 * PlayerPrefs flag.
 */
using UnityEngine;

public class MainScene : MonoBehaviour {
	public Font myfont;
	public Texture sprite;
	public Texture acceler;
	public Texture noacceler;
	public Texture sound;
	public Texture nosound;

	float d; 
	void Start () {
		// CheckFirst is set by Lose once a best score is stored; until then the chosen platform
		// is reset to 1 each time the menu starts.
		if (PlayerPrefs.GetInt ("CheckFirst") != 1) {
			PlayerPrefs.SetInt("platform",1);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
				
	}
	void OnGUI(){
		// Screen.height / 10 is integer division and truncates before conversion to float, so
		// heights of 1080 and 1085 both give d = 108.
		d = Screen.height / 10;
		
		GUIStyle style = new GUIStyle();
		style.fontSize = Screen.height / 12;
		style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		style.font = myfont;

		GUIStyle style1 = new GUIStyle();
		style1.fontSize = Screen.height / 12;
		style1.alignment = TextAnchor.MiddleLeft;
		style1.font = myfont;
		style1.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		
		if (GUI.Button (new Rect (Screen.width / 2 - 2.5f * d, Screen.height / 2 + d, 5f * d, 2f * d), "EXIT", style)) {
			Application.Quit();
		}
		if (GUI.Button (new Rect (Screen.width / 2 - 2.5f * d, Screen.height / 2 - 3f * d, 5f * d, 2f * d), "START", style)) {
			Application.LoadLevel("Game");
			BlockGeneration.time = 0;
		}
		if (GUI.Button (new Rect (Screen.width / 2 - 2.5f * d, Screen.height / 2 - 1f * d, 5f * d, 2f * d), "STORE", style)) {
			Application.LoadLevel("Options");
			BlockGeneration.time = 0;
		}
		// A square button of side 2d sits in the top-right corner, 20 px from the edge; clicking
		// it flips acceleration between 1 and 0.
		if (GUI.Button (new Rect (Screen.width - d*2f-20f, 0, d*2f, d*2f),string.Empty, style)) {
			if ( PlayerPrefs.GetInt("acceleration") != 1 ){
				PlayerPrefs.SetInt("acceleration",1);
			}
			else {
				PlayerPrefs.SetInt("acceleration",0);
			}
		}
		// The sound toggle sits directly left of the acceleration toggle and flips soundoff
		// between 1 and 0 the same way.
		if (GUI.Button (new Rect (Screen.width - d*4f-20f, 0, d*2f, d*2f),string.Empty, style)) {
			if ( PlayerPrefs.GetInt("soundoff") != 1 ){
				PlayerPrefs.SetInt("soundoff",1 );
			}
			else {
				PlayerPrefs.SetInt("soundoff",0);
			}
		}

		// Icons are drawn after the buttons, in the same rectangles, so they appear over the
		// unlabelled button areas.
		if (PlayerPrefs.GetInt ("acceleration") == 1) {
			GUI.DrawTexture (new Rect (Screen.width - d * 2f-20f, 0, d*2f, d*2f), acceler, ScaleMode.ScaleToFit);
		} else {
			GUI.DrawTexture (new Rect (Screen.width - d * 2f-20f, 0, d*2f, d*2f), noacceler, ScaleMode.ScaleToFit);
		}

		if (PlayerPrefs.GetInt ("soundoff") == 1) {
			GUI.DrawTexture (new Rect (Screen.width - d * 4f-20f, 0, d*2f, d*2f), nosound, ScaleMode.ScaleToFit);
		} else {
			GUI.DrawTexture (new Rect (Screen.width - d * 4f-20f, 0, d*2f, d*2f), sound, ScaleMode.ScaleToFit);
		}
		GUI.DrawTexture(new Rect(10, 10, d, d), sprite, ScaleMode.ScaleToFit);
		// Stars is stored as a float, and the "0" format rounds it to a whole number for display.
		GUI.Box(new Rect(d+10, 20, 200, d), PlayerPrefs.GetFloat("Stars").ToString("0"), style1);
		
	}
}
