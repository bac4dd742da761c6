namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Indicates whether to retrieve data from a server or from a local cache.
	/// </summary>
	public enum DataSource
	{
		/// <summary>
		/// ReadCacheOrNetwork allows a cached answer; ReadNetworkOnly always asks the server.
		/// </summary>
		ReadCacheOrNetwork = 0,
		ReadNetworkOnly = 1
	}
}
