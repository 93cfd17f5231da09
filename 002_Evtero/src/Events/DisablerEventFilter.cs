using System;
using System.Collections.Generic;

namespace Evtero.Events
{
	/// <summary>
	/// Disabler event filter disables event processing on the same event type.
	/// </summary>
	public class DisablerEventFilter: IEventFilter
	{
		readonly IEnumerable<Type> _eventTypes;
		

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.DisablerEventFilter"/> class.
		/// </summary>
		/// <param name="eventTypes">Event types, which this instance will be filtering.</param>
		public DisablerEventFilter(IEnumerable<Type> eventTypes)
		{
			_eventTypes = eventTypes;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.DisablerEventFilter"/> class.
		/// </summary>
		/// <param name="eventTypes">Event types, which this instance will be filtering.</param>
		public DisablerEventFilter(params Type[] eventTypes)
		{
			_eventTypes = eventTypes;
		}
		
		#region IEventFilter implementation

		/// <summary>
		/// Returns true, meaning filter out, when the event's exact runtime type is in the list;
		/// subclasses of a listed type are not matched.
		/// </summary>
		public bool FilterEvent (IEventListener listener, Event e)
		{
			bool equal = false;
			foreach(Type type in _eventTypes)
			{
				equal |= e.GetType() == type;
				if(equal)
				{
					break;
				}
			}
			return equal;
		}
		#endregion
	}
}
