namespace core.controllers.infra
{
	/// <summary>
	/// The properties a controller shares with its children: it is linked to the parent
	/// controller's holder, and propertySet tells the owning controller, with a
	/// PropertyDispatchEvent, that a property changed.
	/// </summary>
	public class PropertyHolder : global::haxe.lang.HxObject
	{
		public PropertyHolder()
		{
			this.propertySet = new global::momo.signals.SignalBase1<object>();
		}
		
		
		public global::momo.signals.SignalBase1<object> propertySet;
		
		public global::core.controllers.infra.PropertyHolder parentPropertyHolder;
		
	}
	
	
	/// <summary>
	/// Sent down the controller tree when a property holder changes, so each controller relinks
	/// its holder to its parent's.
	/// </summary>
	public class PropertyDispatchEvent : global::haxe.lang.HxObject, global::core.controllers.infra.events.IEvent
	{
		public PropertyDispatchEvent(object property)
		{
			this.property = property;
		}
		
		
		public object property;
		
	}
}
