namespace Evtero.Events
{
	/// <summary>
	/// Param event.
	/// </summary>
	public class ParamEvent<T>:Event
	{
		/// <summary>
		/// The param of event.
		/// </summary>
		public readonly T Param;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.ParamEvent`1"/> class.
		/// </summary>
		/// <param name="param">Param.</param>
		public ParamEvent(T param)
		{
			// Holds one arbitrary value; it is not validated.
			Param = param;
		}
	}
}
