/*
 * Email and access token are returned directly, while the id token arrives through a callback.
 */
using System;

namespace GooglePlayGames{
	internal interface TokenClient {
		string GetEmail();

		string GetAccessToken();

		void GetIdToken(string serverClientId, Action<string> idTokenCallback);

		void SetRationale(string rationale);
	}
}
