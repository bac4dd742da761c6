// Stand-in for the Play Games plugin's PlayGamesPlatform, a sign-in and leaderboard service: a
// local player signs in at the next frame, and each leaderboard keeps the best score reported to it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public bool authenticated;

		public ILocalUser localUser => this;

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void Authenticate(Action<bool> callback) => Host.later.Add(() =>
		{
			authenticated = true;
			callback(true);
		});

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated && (!scores.TryGetValue(board, out long best) || score > best))
				scores[board] = score;
			callback(authenticated);
		}

		public void ShowLeaderboardUI(string board) =>
			Debug.Log("Leaderboard " + board + ": " + (scores.TryGetValue(board, out long best) ? "local player " + best : "no scores"));
	}
}
