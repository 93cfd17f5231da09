namespace Evtero.Events
{
	/// <summary>
	/// Hover event.
	/// </summary>
	public class HoverEvent : Event
	{
		/// <summary>
		/// The value of hover.
		/// </summary>
		public readonly bool Hover;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.HoverEvent"/> class.
		/// </summary>
		/// <param name="hover"><value>true</value> if the touch is hover.</param>
		public HoverEvent (bool hover)
		{
			Hover = hover;
		}
	}
}
