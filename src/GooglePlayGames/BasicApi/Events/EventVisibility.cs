namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Indicates the visibility of an event.
	/// </summary>
	public enum EventVisibility
	{
		Hidden = 1,
		/// <summary>
		/// Revealed takes the value 2, following Hidden.
		/// </summary>
		Revealed
	}
}
