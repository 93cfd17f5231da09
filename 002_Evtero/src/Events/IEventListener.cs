namespace Evtero.Events
{
	/// <summary>
	/// Receives events sent to it.
	/// </summary>
	public interface IEventListener
	{
		void SendEvent(Event e);
	}

	/// <summary>
	/// Decides which events a listener does not get: true filters the event out.
	/// </summary>
	public interface IEventFilter
	{
		bool FilterEvent(IEventListener listener, Event e);
	}
}
