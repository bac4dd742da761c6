namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Used to specify to which leaderboard collection you want to add the score
	/// on load or report.
	/// </summary>
	public enum LeaderboardCollection
	{
		/// <summary>
		/// Public and Social choose which collection a score is loaded from or reported to.
		/// </summary>
		Public = 1,
		Social = 2
	}
}
