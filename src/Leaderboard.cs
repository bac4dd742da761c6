using GooglePlayGames;
using UnityEngine;

public class Leaderboard : MonoBehaviour {
	float d;
	private string leaderboard = GPGSIds.leaderboard_leaderboard;
	public Texture leaders;
				
	void Start () {
		// Makes PlayGamesPlatform the Social.Active instance, which the cast in OnGUI depends on.
		GooglePlayGames.PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(onProcessAuthentication);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	void OnGUI()
	{
		d = Screen.height / 10;
		GUIStyle s = new GUIStyle();
		// The empty style makes the button invisible. The texture drawn at the same rect below
		// provides its look.
		if (GUI.Button(new Rect(Screen.width - 6*d - 20, 0, 2 * d, 2* d), "",s))
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
		}
		GUI.DrawTexture(new Rect(Screen.width - 6*d - 20, 0, 2 * d, 2* d), leaders, ScaleMode.ScaleToFit);
		
	}
	void onProcessAuthentication(bool success)
	{
		Debug.Log("onProcessAuthentication: " + success);
		// Reported here, as sign-in finishes after Start and a score sent before it is lost.
		// The best score is stored as a float. The leaderboard takes a whole number, so it is
		// rounded.
		long score = Mathf.RoundToInt(PlayerPrefs.GetFloat("best"));
		
		Social.ReportScore(score, leaderboard, onReportScore);
	}
	
	void onReportScore(bool result)
	{
		Debug.Log("onReportScore: " + result);
	}
}
