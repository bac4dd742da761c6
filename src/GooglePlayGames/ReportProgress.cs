/*
 * Delegate that reports numeric progress for an id, with a bool result callback.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
