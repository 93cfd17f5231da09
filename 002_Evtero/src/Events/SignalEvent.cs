namespace Evtero.Events
{
	/// <summary>
	/// Signal event.
	/// </summary>
	public class SignalEvent: Event
	{
		/// <summary>
		/// Entity sent the signal
		/// </summary>
		public readonly object Sender;

		/// <summary>
		/// Signal's name
		/// </summary>
		public readonly string Name;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.SignalEvent"/> class.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="name">Signal's name.</param>
		public SignalEvent (object sender, string name)
		{
			// Sender can be any object, and names are compared by whoever handles the signal.
			Sender = sender;
			Name = name;
		}
	}

	/// <summary>
	/// Signal event with some parameters
	/// </summary>
	public class SignalEvent<T>: SignalEvent
	{
		/// <summary>
		/// The param.
		/// </summary>
		public readonly T Param;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.SignalEvent`1"/> class.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="name">Signal's name.</param>
		/// <param name="param">Param.</param>
		public SignalEvent (object sender, string name, T param):base(sender, name)
		{
			// Adds a typed payload to a named signal.
			Param = param;
		}
	}
}
