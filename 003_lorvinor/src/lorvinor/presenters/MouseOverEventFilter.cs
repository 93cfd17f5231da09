namespace lorvinor.presenters
{
	/// <summary>
	/// Tells through onMouseOver when the pointer comes over (true) or leaves (false) the node it
	/// filters for; it filters nothing out.
	/// </summary>
	public class MouseOverEventFilter : global::haxe.lang.HxObject, global::Evtero.Events.IEventFilter
	{
		public MouseOverEventFilter()
		{
			this.onMouseOver = ((global::momo.signals.SignalBase1<bool>) (global::momo.signals._Signal1.Signal1_Impl_._new<bool>()) );
		}
		
		
		public global::momo.signals.SignalBase1<bool> onMouseOver;
		
		public virtual bool FilterEvent(global::Evtero.Events.IEventListener listener, global::Evtero.Events.Event e)
		{
			global::Evtero.Events.HoverEvent hoverEvent = ((object) (e) ) as global::Evtero.Events.HoverEvent;
			if (( hoverEvent != null ))
			{
				this.onMouseOver.emit(hoverEvent.Hover);
			}
			
			return false;
		}
		
		
	}
}
