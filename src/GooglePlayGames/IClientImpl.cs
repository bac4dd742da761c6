/*
 * Declares a factory for platform configuration and token clients; reset defaults to false.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
	internal interface IClientImpl {
		PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(bool reset=false);
	}
}
