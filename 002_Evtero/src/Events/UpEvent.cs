namespace Evtero.Events
{
	/// <summary>
	/// Up event.
	/// </summary>
	public sealed class UpEvent : AbstractTouchEvent
	{
		/// <summary>
		/// The up touch.
		/// </summary>
		public readonly Input.Touch UpTouch;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.UpEvent"/> class.
		/// </summary>
		/// <param name="beginTouch">Begin touch.</param>
		/// <param name="upTouch">Up touch.</param>
		public UpEvent (Input.Touch beginTouch, Input.Touch upTouch):base(beginTouch)
		{
			// Touch is where the gesture began and UpTouch is where it ended.
			UpTouch = upTouch;
		}
	}
}
