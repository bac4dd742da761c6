/*
 * Defines two leaderboard start positions, numbered from 1 rather than 0.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart
	{
		TopScores = 1,
		PlayerCentered = 2
	}
}
