/*
 * Runs the store screen, which shows three platform slots side by side at the centre, each a
 * square a third of the screen height tall. Slot 1 always shows its icon. Slots 2 and 3 show their
 * icon once bought (p2 or p3 equal to 1); otherwise they show a locked image if Stars reaches 200
 * or 300, or a blocked image if not. Clicking a slot calls select, which either switches to an
 * owned slot or buys the slot by subtracting its price from Stars. The slot stored in platform is
 * labelled SELECTED, and every slot has a score multiplier label.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	public Font myfont;
	public Texture sprite;
	public Texture2D background;
	public Texture[] icon;
	public Texture[] blocked;
	public Texture[] locked;
	
	float d;
	void OnGUI () {
		// This is integer division: a height of 1080 gives d = 360, so the three slots span 1080
		// px centred horizontally.
		d = Screen.height / 3;

		GUI.DrawTexture (new Rect (Screen.width / 2 - d*1.5f, Screen.height / 2 - d/2, d, d), icon[0], ScaleMode.ScaleToFit);
		if (PlayerPrefs.GetInt ("p2") == 1) {
			GUI.DrawTexture (new Rect (Screen.width / 2 - d/2, Screen.height / 2 - d/2, d, d), icon[1], ScaleMode.ScaleToFit);
		} else {
			// locked[0] means the 200-star price is affordable; blocked[0] means it is not.
			if (PlayerPrefs.GetFloat ("Stars") >= 200) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - d/2, Screen.height / 2 - d/2, d, d), locked[0], ScaleMode.ScaleToFit);
			} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - d/2, Screen.height / 2 - d/2, d, d), blocked[0], ScaleMode.ScaleToFit);
			}
		}
		if (PlayerPrefs.GetInt ("p3") == 1) {
			GUI.DrawTexture (new Rect (Screen.width / 2 + d/2, Screen.height / 2 - d/2, d, d), icon[2], ScaleMode.ScaleToFit);
		} else {
			if (PlayerPrefs.GetFloat ("Stars") >= 300) {
				GUI.DrawTexture (new Rect (Screen.width / 2 + d/2, Screen.height / 2 - d/2, d, d), locked[1], ScaleMode.ScaleToFit);
			} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 + d/2, Screen.height / 2 - d/2, d, d), blocked[1], ScaleMode.ScaleToFit);
			}
		}

		GUIStyle style = new GUIStyle ();
		style.fontSize = Screen.height/12;
		style.alignment = TextAnchor.MiddleLeft;
		style.font = myfont;
		style.normal.textColor = new Color(0.24f, 0.33f, 0.49f);

		GUIStyle style1 = new GUIStyle ();
		style1.fontSize = Screen.height/36;
		style1.alignment = TextAnchor.MiddleCenter;
		style1.font = myfont;
		style1.normal.textColor = new Color(0.24f, 0.33f, 0.49f);

		GUIStyle style2 = new GUIStyle ();
		style2.fontSize = Screen.height/36;
		style2.alignment = TextAnchor.MiddleCenter;
		style2.font = myfont;
		style2.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		style2.normal.background = background;

		float headerSize = Screen.height / 10;
		GUI.DrawTexture (new Rect (10, 10, headerSize, headerSize), sprite, ScaleMode.ScaleToFit);
		GUI.Box (new Rect (headerSize + 10, 20, 200, headerSize), PlayerPrefs.GetFloat ("Stars").ToString ("0"), style);

		// The buttons reuse the icon rectangles, so clicking a slot passes its position number, 1
		// to 3, to select.
		if (GUI.Button (new Rect (Screen.width / 2 - d*1.5f, Screen.height / 2 - d/2, d, d), string.Empty, style2)) {
			select(1);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - d/2, Screen.height / 2 - d/2, d, d), string.Empty, style2)) {
			select(2);
		}
		if (GUI.Button (new Rect (Screen.width / 2 + d/2, Screen.height / 2 - d/2, d, d), string.Empty, style2)) {
			select(3);
		}
		if (PlayerPrefs.GetInt ("platform") == 1) {
			GUI.Box (new Rect (Screen.width / 2 - d * 1.5f, Screen.height / 2 + d / 4, d, d / 10), "SELECTED", style1);
		}
		if (PlayerPrefs.GetInt ("platform") == 2) {
			GUI.Box (new Rect (Screen.width / 2 - d / 2, Screen.height / 2 + d / 4, d, d / 10), "SELECTED", style1);
		}
		if (PlayerPrefs.GetInt ("platform") == 3) {
			GUI.Box (new Rect (Screen.width / 2 + d / 2, Screen.height / 2 + d / 4, d, d / 10), "SELECTED", style1);
		}
			
		// These labels are fixed text, ordered x1, x1.5 and x1.2 for slots 1 to 3.
		GUI.Box (new Rect (Screen.width / 2 - d * 1.5f, Screen.height / 2 - d / 2.5f, d, d / 10), "Score x1", style1);
		GUI.Box (new Rect (Screen.width / 2 - d / 2, Screen.height / 2 - d / 2.5f, d, d / 10), "Score x1.5", style1);
		GUI.Box (new Rect (Screen.width / 2 + d / 2, Screen.height / 2 - d / 2.5f, d, d / 10), "Score x1.2", style1);


	}
	/// <summary>
	/// Returns to the Main scene.
	/// </summary>
	public void loadmenu(){
		Application.LoadLevel ("Main");

	}

	/// <summary>
	/// Selects platform i, buying it first if needed. The price is i * 100 stars, so slot 2 costs
	/// 200 and slot 3 costs 300, matching the thresholds in OnGUI. For example, with 250 stars,
	/// select(2) leaves 50 stars and sets p2 to 1 and platform to 2, while select(3) changes
	/// nothing.
	/// </summary>
	public void select(int i){
		string s = "p" + i.ToString ();
		// Slot 1 is free and is never recorded as owned; owned slots only switch the selection.
		if (PlayerPrefs.GetInt (s) == 1 || i==1) {
			PlayerPrefs.SetInt ("platform", i);
			return;
		}
		if (PlayerPrefs.GetInt (s) != 1 && PlayerPrefs.GetFloat ("Stars") >= i * 100) {
			PlayerPrefs.SetFloat ("Stars", PlayerPrefs.GetFloat ("Stars") - i * 100);
			PlayerPrefs.SetInt ("platform", i);
			PlayerPrefs.SetInt (s, 1);
			// Save is called only after a purchase; a plain selection relies on Unity writing
			// PlayerPrefs later.
			PlayerPrefs.Save ();
			
			return;
		}
	}
}
