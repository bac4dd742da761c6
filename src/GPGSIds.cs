/*
 * Holds a string constant that calling code uses as a leaderboard identifier.
 */
using UnityEngine;

public static class GPGSIds {

	public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";

}
