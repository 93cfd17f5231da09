/*
 * Keeps, for each event name, a list of listener functions, and calls them in the order they were
 * added whenever that event is dispatched. All three public operations share one instance map,
 * _eventMap, which the normal constructor creates. addListener creates a list the first time an
 * event name is seen, and removeListener hands that list to removeListenerFromArray. dispatchEvent
 * first writes a line to the shared PFLog.LOGS buffer and then calls every listener with the
 * event's data. The static constructor and the __hx_* overrides describe the type to the injection
 * and Haxe runtimes, so fields and methods can be reached by name.
 */
namespace lorvinor.events {
    public class EventDispatcher : haxe.lang.HxObject, hxautofac.IInjectable, haxe.lang.IHxObject {
        /// <summary>
        /// Builds the runtime type description once per type. It records an empty
        /// constructor-argument list, "hxautofac.IInjectable" as both the implemented and the owned
        /// interface, and empty variable, function and property lists, then stores the result in
        /// the static typeInfo field.
        /// </summary>
        static EventDispatcher() {
            global::rtdti.data.TypeInfo typeInfo1 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.events.EventDispatcher));
            global::Array<object> array1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_constructor_args(array1);
            global::Array<object> interfaces1 = null;
            global::Array<object> interfaceNames1 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
            global::Array<object> interfaces2 = new global::Array<object>();
            int i1 = 0;
            // Each name is resolved with Type.resolveClass, and the results are pushed in the same
            // order as the names.
            while ((i1 < interfaceNames1.length)){
                string interfaceName1 = global::haxe.lang.Runtime.toString(interfaceNames1[i1]);
                i1++;
                interfaces2.push(global::Type.resolveClass(interfaceName1));
            }
            interfaces1 = interfaces2;
            typeInfo1.__set_implementation(interfaces1);
            // The owned-interface list is built by the same loop into a new array, so the two
            // settings never share one array instance.
            global::Array<object> interfaces3 = null;
            global::Array<object> interfaceNames2 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
            global::Array<object> interfaces4 = new global::Array<object>();
            int i2 = 0;
            while ((i2 < interfaceNames2.length)){
                string interfaceName2 = global::haxe.lang.Runtime.toString(interfaceNames2[i2]);
                i2++;
                interfaces4.push(global::Type.resolveClass(interfaceName2));
            }
            interfaces3 = interfaces4;
            typeInfo1.__set_owned_implementation(interfaces3);
            global::Array<object> varInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_var_infos(varInfo1);
            global::Array<object> funcInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_func_infos(funcInfo1);
            global::Array<object> propInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_prop_infos(propInfo1);
            global::lorvinor.events.EventDispatcher.typeInfo = typeInfo1;
        }
        
        /// <summary>
        /// This constructor runs no body, so _eventMap stays null until something assigns it, for
        /// example __hx_setField. Until then the listener methods would dereference null.
        /// </summary>
        public EventDispatcher(global::haxe.lang.EmptyObject empty) {
        }
        
        public EventDispatcher() {
            global::lorvinor.events.EventDispatcher.__hx_ctor_pf_events_EventDispatcher(this);
        }
        
        
        /// <summary>
        /// Each instance gets its own StringMap, so listeners added to one dispatcher are never
        /// seen by another.
        /// </summary>
        public static void __hx_ctor_pf_events_EventDispatcher(global::lorvinor.events.EventDispatcher __temp_me341) {
            __temp_me341._eventMap = new global::haxe.ds.StringMap<object>();
        }
        
        
        /// <summary>
        /// The arguments are ignored, which matches the empty constructor-argument list recorded in
        /// typeInfo.
        /// </summary>
        public static object __instantiate__(global::Array constructorArgs) {
            return new global::lorvinor.events.EventDispatcher();
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.events.EventDispatcher(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.events.EventDispatcher();
        }
        
        
        public static global::rtdti.data.TypeInfo typeInfo;
        
        /// <summary>
        /// There is no duplicate check. Adding the same function twice stores it twice, so it runs
        /// twice per dispatch until a single removeListener call takes out both copies.
        /// </summary>
        public virtual void addListener(string @event, global::haxe.lang.Function listener) {
            global::Array<object> eventArray = default(global::Array<object>);
            if ((!(this._eventMap.exists(@event)))) {
                eventArray = new global::Array<object>(new object[]{});
                this._eventMap.set(@event, ((object) (eventArray) ));
            }
            else {
                // The map holds untyped values, so the stored list is cast back to Array<object>
                // before the new listener is appended to it.
                eventArray = ((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._eventMap.get(@event).value) ))) )) );
            }
            eventArray.push(((global::haxe.lang.Function) (listener) ));
        }
        
        
        /// <summary>
        /// Does nothing for an event name that was never added. A list whose last listener is
        /// removed stays in the map as an empty array.
        /// </summary>
        public virtual void removeListener(string @event, global::haxe.lang.Function listener) {
            if (this._eventMap.exists(@event)) {
                global::Array<object> eventArray = ((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._eventMap.get(@event).value) ))) )) );
                this.removeListenerFromArray(eventArray, listener);
            }
        }
        
        
        /// <summary>
        /// Removes every entry that Reflect.compareMethods matches, not just the first. For
        /// example, with [a, b, a] and target a: i=0 matches, the list becomes [b, a] and n becomes
        /// 2; i=0 (b) is kept; i=1 matches, the list becomes [b], and the loop ends.
        /// </summary>
        public virtual void removeListenerFromArray(global::Array<object> listeners, global::haxe.lang.Function listener) {
            int count = 0;
            int n = listeners.length;
            while ((count < n)){
                int i = count++;
                if (global::Reflect.compareMethods(((global::haxe.lang.Function) (listeners[i]) ), listener)) {
                    listeners.splice(i, 1);
                    // Undoes the increment so the element that splice shifted into slot i is
                    // checked next. Reducing n keeps the bound equal to the shrunken length.
                    count--;
                    n--;
                }
            }
        }
        
        
        public virtual void dispatchEvent(string @event, object data) {
            // Every dispatch is logged, even when the event has no listeners. The line is a fixed
            // bracketed tag followed by the event name.
            string logMessage = ((("[" + "TalleNo") + "] ") + global::haxe.lang.Runtime.concat("Dispatching event: ", @event));
            global::lorvinor.log.PFLog.LOGS.push(logMessage);
            // Checked after the push, so the buffer never holds more than 150 entries. Pushing the
            // 151st entry shifts out the oldest and leaves 150.
            if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
                global::lorvinor.log.PFLog.LOGS.shift();
            }
            // An unknown event is only logged, and no listener is called.
            if (this._eventMap.exists(@event)) {
                global::Array<object> eventArray = ((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (this._eventMap.get(@event).value) ))) )) );
                {
                    int _g = 0;
                    // Reads eventArray.length on each pass instead of caching it, so the bound
                    // follows the live length of the list.
                    while ((_g < eventArray.length)){
                        global::haxe.lang.Function listener = ((global::haxe.lang.Function) (eventArray[_g]) );
                        _g++;
                        // Each listener gets the dispatch's data object as its single argument.
                        listener.__hx_invoke1_o(((double) (0) ), data);
                    }
                }
                
            }
        }
        
        
        /// <summary>
        /// Replaces the whole map when the hash matches the one that __hx_getField maps to
        /// _eventMap. Any other field is passed to the base class.
        /// </summary>
        public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
            if (( hash == 141065729 )) {
                this._eventMap = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (value) ))) );
                return value;
            }
            return base.__hx_setField(field, hash, value, handleProperties);
        }
        
        
        /// <summary>
        /// Each method hash returns a Closure bound to this instance, so the method can later be
        /// called through the runtime. The field hash returns the map itself.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
                case 1181009664:
                {
                    return new global::haxe.lang.Closure(this, "dispatchEvent", 1181009664);
                }
                
                
                case 458268631:
                {
                    return new global::haxe.lang.Closure(this, "removeListenerFromArray", 458268631);
                }
                
                
                case 42482904:
                {
                    return new global::haxe.lang.Closure(this, "removeListener", 42482904);
                }
                
                
                case 1770928053:
                {
                    return new global::haxe.lang.Closure(this, "addListener", 1770928053);
                }
                
                
                case 141065729:
                {
                    return ((object) (this._eventMap) );
                }
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Converts dynargs to the declared parameter types before calling. All four methods return
        /// void, so after a match the call falls through to return null.
        /// </summary>
        public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
            switch (hash) {
                case 1181009664:
                {
                    this.dispatchEvent(global::haxe.lang.Runtime.toString(dynargs[0]), ((object) (dynargs[1]) ));
                    break;
                }
                
                
                case 458268631:
                {
                    this.removeListenerFromArray(((global::Array<object>) (((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) )) ), ((global::haxe.lang.Function) (((global::haxe.lang.Function) (dynargs[1])) )));
                    break;
                }
                
                
                case 42482904:
                {
                    this.removeListener(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::haxe.lang.Function) (((global::haxe.lang.Function) (dynargs[1])) )));
                    break;
                }
                
                
                case 1770928053:
                {
                    this.addListener(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::haxe.lang.Function) (((global::haxe.lang.Function) (dynargs[1])) )));
                    break;
                }
                
                default:
                {
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            
            return default(object);
        }
        
        
        /// <summary>
        /// Adds this class's only field and then lets the base class append its own fields.
        /// </summary>
        public override void __hx_getFields(global::Array<object> baseArr) {
            baseArr.push("_eventMap");
            base.__hx_getFields(baseArr);
        }
        
        
        /// <summary>
        /// Maps an event name to an Array&lt;object&gt; of haxe.lang.Function listeners, kept in
        /// the order they were added.
        /// </summary>
        public global::haxe.ds.StringMap<object> _eventMap;
        
    }
    
}
