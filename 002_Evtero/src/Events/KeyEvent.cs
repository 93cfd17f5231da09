namespace Evtero.Events
{
	/// <summary>
	/// Key event.
	/// </summary>
	public class KeyEvent : Event
	{
		/// <summary>
		/// Key code of that event.
		/// </summary>
		public readonly Input.Keys KeyCode;

		/// <summary>
		/// The state of key.
		/// </summary>
		public readonly Input.KeyState State;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.KeyEvent"/> class.
		/// </summary>
		/// <param name="code">Marks which key is pressed.</param>
		/// <param name="st"><see cref="Evtero.Events.KeyEvent.State"/></param>
		public KeyEvent (Input.Keys code, Input.KeyState st)
		{
			// State tells press from release; the event carries only one key.
			KeyCode = code;
			State = st;
		}
	}
}
