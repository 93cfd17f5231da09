/*
 * Routes string-parameter events to callbacks registered under the parameter's value, and also
 * broadcasts every such parameter on a signal. Listeners live in a map from name to an array of
 * FrameEventListener entries. The add methods create the array on first use and append to it
 * afterwards. FilterEvent reads the same array when an event arrives, runs every entry in order,
 * then strips the one-time entries. Removal matches by callback identity. Clearing replaces the
 * whole map.
 */
using global::haxe.lang;
using global::Evtero.Events;
using global::hxautofac.signals;

namespace momo.system
{
	public class ParamEventFilter : global::haxe.lang.HxObject, global::Evtero.Events.IEventFilter
	{
		/// <summary>
		/// Fires with the parameter of every matching event, whether or not any named listener
		/// exists for it.
		/// </summary>
		public global::hxautofac.signals.SignalBase1<object> onParamEvent;
		
		/// <summary>
		/// Maps an event name to an array of FrameEventListener. Entries are never deleted from the
		/// map by removeEventListener, so an emptied array stays under its name.
		/// </summary>
		public global::haxe.ds.StringMap<object> _listenersMap;
		
		public ParamEventFilter(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public ParamEventFilter()
		{
			unchecked
			{
				{
					global::momo.system.ParamEventFilter.__hx_ctor_momo_system_ParamEventFilter(this);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_system_ParamEventFilter(global::momo.system.ParamEventFilter __temp_me136)
		{
			unchecked
			{
				// Both fields are created here; instances built through the empty-object
				// constructor have them null until set.
				__temp_me136.onParamEvent = ((global::hxautofac.signals.SignalBase1<object>) (global::hxautofac.signals._Signal1.Signal1_Impl_._new<object>()) );
				__temp_me136._listenersMap = new global::haxe.ds.StringMap<object>();
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.system.ParamEventFilter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.system.ParamEventFilter();
			}
		}
		
		
		/// <summary>
		/// Never consumes the event: every path returns false, so the caller's own handling still
		/// takes place after the callbacks have run.
		/// </summary>
		public virtual   bool FilterEvent(global::Evtero.Events.IEventListener listener, global::Evtero.Events.Event e)
		{
			unchecked
			{
				// Only ParamEvent<string> is handled; any other event type skips straight to the
				// false return.
				global::Evtero.Events.ParamEvent<string> paramEvent = ((object) (e) ) as global::Evtero.Events.ParamEvent<string>;
				if (( ((object) (paramEvent) ) != null )) {
					// The signal is emitted before the named listeners run, so its subscribers see
					// the parameter even when no listener is registered.
					this.onParamEvent.emit(((object) (paramEvent.Param) ));
					bool hasListeners = default(bool);
					hasListeners = this._listenersMap.exists(paramEvent.Param);
					if (hasListeners) {
						global::Array<object> listeners = default(global::Array<object>);
						listeners = ((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._listenersMap.@get(paramEvent.Param).value) )) )) ) );
						global::Array<object> onceListeners = new global::Array<object>(new object[]{});
						int index = 0;
						// The length is read on every pass, so a listener added to this same name
						// during a callback is appended to this array and also runs in this
						// dispatch.
						while (( index < listeners.length )) {
							global::momo.system.FrameEventListener onceListener = ((global::momo.system.FrameEventListener) (listeners[index]) );
							 ++ index;
							onceListener.func.__hx_invoke0_o();
							if (((bool) (onceListener.isOneTime) )) {
								// One-time entries are only collected here. Removing them inside
								// the loop would shift later elements down and skip the next
								// listener. For [A(once), B], both A and B run and the list ends
								// as [B].
								onceListeners.push(((object) (onceListener) ));
							}
						}
						int onceIndex = 0;
						while (( onceIndex < onceListeners.length )) {
							global::momo.system.FrameEventListener doneListener = ((global::momo.system.FrameEventListener) (onceListeners[onceIndex]) );
							 ++ onceIndex;
							// Each removal uses the entry object itself, so only the exact entry
							// that just ran is taken out.
							listeners.@remove(((object) (doneListener) ));
						}
					}
				}
				
				return false;
			}
		}
		
		
		public virtual   void addEventListener(string eventName, global::haxe.lang.Function listener)
		{
			unchecked
			{
				// Registers a listener that persists until removed.
				this.addParamEventListener(eventName, listener, false);
			}
		}
		
		
		public virtual   void addOnceEventListener(string eventName, global::haxe.lang.Function listener)
		{
			unchecked
			{
				// Registers a listener that FilterEvent drops after the first event it receives.
				this.addParamEventListener(eventName, listener, true);
			}
		}
		
		
		public virtual   void addParamEventListener(string eventName, global::haxe.lang.Function listener, bool once)
		{
			unchecked
			{
				// The same callback registered twice yields two entries and runs twice per event.
				if (this._listenersMap.exists(eventName)) {
					((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._listenersMap.@get(eventName).value) )) )) ) ).push(((object) (new global::momo.system.FrameEventListener(listener, new global::haxe.lang.Null<bool>(once, true))) ));
				}
				 else {
					// The first listener for a name creates the array that later registrations
					// push onto.
					global::Array<object> listeners = new global::Array<object>(new object[]{new global::momo.system.FrameEventListener(listener, new global::haxe.lang.Null<bool>(once, true))});
					this._listenersMap.@set(eventName, ((object) (listeners) ));
				}
				
			}
		}
		
		
		public virtual   void removeEventListener(string eventName, global::haxe.lang.Function listener)
		{
			unchecked
			{
				// An unknown name or a callback that is not registered makes this a no-op.
				if (this._listenersMap.exists(eventName)) {
					global::Array<object> onceListeners = ((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._listenersMap.@get(eventName).value) )) )) ) );
					global::momo.system.FrameEventListener deadListener = default(global::momo.system.FrameEventListener);
					int index = 0;
					while (( index < onceListeners.length )) {
						global::momo.system.FrameEventListener onceListener = ((global::momo.system.FrameEventListener) (onceListeners[index]) );
						 ++ index;
						// Matches by reference, so the same function object must be passed. Only
						// the first matching entry is found, so a callback added twice needs two
						// calls to be fully removed.
						if (( ((object) (onceListener.func) ) == ((object) (listener) ) )) {
							deadListener = ((global::momo.system.FrameEventListener) (onceListener) );
							break;
						}
					}
					if (( deadListener != default(global::momo.system.FrameEventListener) )) {
						onceListeners.@remove(((object) (deadListener) ));
					}
				}
				
			}
		}
		
		
		public virtual   void removeAllEventListeners()
		{
			unchecked
			{
				// Replaces the map rather than clearing it. Subscribers to onParamEvent are not
				// affected.
				this._listenersMap = new global::haxe.ds.StringMap<object>();
			}
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				// Dynamic setters cast the value to the field's generic type before storing it.
				case 844769596:
				{
					this._listenersMap = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (value) ))) );
					return value;
				}
				
				
				case 1044527692:
				{
					this.onParamEvent = ((global::hxautofac.signals.SignalBase1<object>) (global::hxautofac.signals.SignalBase1<object>.__hx_cast<object>(((global::hxautofac.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1939711522:
				{
					// Method names resolve to a closure bound to this instance, so dynamic callers
					// can invoke the method later with the same hash.
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("removeAllEventListeners") ), ((int) (1939711522) ))) );
				}
				
				
				case 1433765834:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("removeEventListener") ), ((int) (1433765834) ))) );
				}
				
				
				case 1823939682:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("addParamEventListener") ), ((int) (1823939682) ))) );
				}
				
				
				case 437075212:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("addOnceEventListener") ), ((int) (437075212) ))) );
				}
				
				
				case 1902382029:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("addEventListener") ), ((int) (1902382029) ))) );
				}
				
				
				case 162116898:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("FilterEvent") ), ((int) (162116898) ))) );
				}
				
				
				case 844769596:
				{
					return ((global::haxe.ds.StringMap<object>) (this._listenersMap) );
				}
				
				
				case 1044527692:
				{
					return ((global::hxautofac.signals.SignalBase1<object>) (this.onParamEvent) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dispatches dynamic calls by hash. Void methods break out of the switch and return null,
		/// while FilterEvent returns its boolean.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1939711522:
				{
					this.removeAllEventListeners();
					break;
				}
				
				
				case 1433765834:
				{
					this.removeEventListener(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ), ((global::haxe.lang.Function) (dynargs[1]) ));
					break;
				}
				
				
				case 1823939682:
				{
					this.addParamEventListener(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ), ((global::haxe.lang.Function) (dynargs[1]) ), global::haxe.lang.Runtime.toBool(dynargs[2]));
					break;
				}
				
				
				case 437075212:
				{
					this.addOnceEventListener(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ), ((global::haxe.lang.Function) (dynargs[1]) ));
					break;
				}
				
				
				case 1902382029:
				{
					this.addEventListener(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ), ((global::haxe.lang.Function) (dynargs[1]) ));
					break;
				}
				
				
				case 162116898:
				{
					return ((bool) (this.FilterEvent(((global::Evtero.Events.IEventListener) (dynargs[0]) ), ((global::Evtero.Events.Event) (dynargs[1]) ))) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("_listenersMap");
			baseArr.push("onParamEvent");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}
