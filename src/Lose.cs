/*
 * Ends a round: on load it saves the score from BlockGeneration as the best when higher and sets
 * CheckFirst, which lets the game HUD mark a record. OnGUI shows score, best and stars, and
 * loadmenu and reload load the menu or game scene.
 */
using UnityEngine;

public class Lose : MonoBehaviour {
	public float record;
	float d;
	public Font myfont;
	public Texture sprite;
	// Use this for initialization
	void Awake () {
		// Awake runs before OnGUI, so BEST already includes this round's score.
		if (BlockGeneration.time > PlayerPrefs.GetFloat("best"))
		{
			PlayerPrefs.SetFloat("best", BlockGeneration.time);
			PlayerPrefs.SetInt("CheckFirst", 1);
			PlayerPrefs.Save();
		}

	}
	
	void OnGUI()
	{
		d = Screen.height / 10;
		
		GUIStyle s = new GUIStyle();
		s.fontSize = Screen.height / 12;
		s.alignment = TextAnchor.MiddleCenter;
		s.font = myfont;
		s.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		GUIStyle s1 = new GUIStyle();
		s1.fontSize = Screen.height / 12;
		s1.alignment = TextAnchor.MiddleLeft;
		s1.font = myfont;
		s1.normal.textColor = new Color(0.24f, 0.33f, 0.49f);
		GUI.Box(new Rect(Screen.width/2 - 125, Screen.height/2 - 100, 250, 100), "YOU LOSE" + "\nSCORE " + BlockGeneration.time.ToString("0")+"\nBEST " + PlayerPrefs.GetFloat("best").ToString("0"), s);
		GUI.DrawTexture(new Rect(10, 10, d, d), sprite, ScaleMode.ScaleToFit);
		GUI.Box(new Rect(d + 10, 20, 4 * d, d), PlayerPrefs.GetFloat("Stars").ToString("0"), s1);
	}
	
	public void loadmenu () {
		Application.LoadLevel("Main");
	}
	
	public void reload () {
		Application.LoadLevel("Game");
	}
}
