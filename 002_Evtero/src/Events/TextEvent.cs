namespace Evtero.Events
{
	/// <summary>
	/// Text event.
	/// </summary>
	public class TextEvent : Event
	{
		/// <summary>
		/// The new text.
		/// </summary>
		public readonly string Text;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.TextEvent"/> class.
		/// </summary>
		/// <param name="newText">New text.</param>
		public TextEvent (string newText)
		{
			// Holds the full new text, not a delta.
			Text = newText;
		}
	}
}
