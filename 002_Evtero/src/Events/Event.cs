namespace Evtero.Events
{
	/// <summary>
	/// This is the abstract class from which all event types are derived.
	/// </summary>
	/// <remark>
	/// The <see cref="Evtero.Events.Event.IsAccepted"/> flag is not set by default. Event listeners can accept 
	/// the event via <see cref="Evtero.Events.Event.Accept()"/> or ignore it via <see cref="Evtero.Events.Event.Ignore()"/>.
	/// </remark>
	public abstract class Event
	{
		IEventListener _accepter;
		bool _accept = false;

		protected Event ()
		{

		}

		public bool IsAccepted
		{
			get
			{
				return _accept;
			}
		}

		public IEventListener Accepter
		{
			get
			{
				return _accepter;
			}
		}

		/// <summary>
		/// Accepts the event.
		/// </summary>
		public void Accept()
		{
			// This overload leaves any earlier accepter in place.
			_accept = true;
		}

		/// <summary>
		/// Accepts event by specified acceptor.
		/// </summary>
		/// <param name="accepter">Event accepter.</param>
		public void Accept(IEventListener accepter)
		{
			_accepter = accepter;
			_accept = true;
		}

		/// <summary>
		/// Ignores the event.
		/// </summary>
		public void Ignore()
		{
			// Clears the flag but keeps the recorded accepter.
			_accept = false;
		}
	}
}
