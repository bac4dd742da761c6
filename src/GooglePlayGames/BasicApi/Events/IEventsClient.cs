using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEventsClient
	{
		/// <summary>
		/// Gets all the events.
		/// </summary>
		/// <param name='callback'>
		/// The callback that receives all the events.
		/// </param>
		void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

		/// <summary>
		/// Gets the event.
		/// </summary>
		/// <param name='eventId'>
		/// The event identifier.
		/// </param>
		/// <param name='callback'>
		/// The callback that receives the event or null if no event was found
		/// with the given eventId.
		/// </param>
		void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

		/// <summary>
		/// Increments the event with the given eventId.
		/// </summary>
		/// <param name='eventId'>
		/// The identifier of the event to increment.
		/// </param>
		/// <param name='stepsToIncrement'>
		/// The number of steps to increment.
		/// </param>
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
