namespace momo.signals
{
	/// <summary>
	/// Storage shared by every signal: the first listener sits in _singleSlot, and from the second
	/// one on all of them sit in _slots (the inlined add of the generated callers keeps the same
	/// rule). Slots are called by priority, highest first, and equal ones in the order they were
	/// added; a once-slot is dropped before it runs.
	/// </summary>
	public class SignalBase : global::haxe.lang.HxObject
	{
		public SignalBase(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public SignalBase()
		{
			global::momo.signals.SignalBase.__hx_ctor_momo_signals_SignalBase(this);
		}
		
		
		public static void __hx_ctor_momo_signals_SignalBase(global::momo.signals.SignalBase __temp_me1)
		{
			__temp_me1._singleSlot = null;
			__temp_me1._slots = null;
		}
		
		
		public object _singleSlot;
		
		public global::Array<object> _slots;
		
		public virtual void @add(global::haxe.lang.Function listener)
		{
			this.@add(listener, default(global::haxe.lang.Null<int>));
		}
		
		
		public virtual void @add(global::haxe.lang.Function listener, global::haxe.lang.Null<int> priority)
		{
			global::momo.signals.SignalSlot<object> slot = new global::momo.signals.SignalSlot<object>(listener, false);
			slot.priority = ( (priority.hasValue) ? (priority.value) : (0) );
			this.addSlot(slot);
		}
		
		
		public virtual void addOnce(global::haxe.lang.Function listener)
		{
			this.addSlot(new global::momo.signals.SignalSlot<object>(listener, true));
		}
		
		
		public virtual void addSlot(global::momo.signals.SignalSlot<object> slot)
		{
			if (( this._slots == null ))
			{
				if (( this._singleSlot == null ))
				{
					this._singleSlot = slot;
					return;
				}
				
				this._slots = new global::Array<object>(new object[]{this._singleSlot});
				this._singleSlot = null;
			}
			
			// The slot goes after every slot of the same or a higher priority.
			int i = this._slots.length;
			while (( ( i > 0 ) && ( ((global::momo.signals.SignalSlot<object>) (this._slots[( i - 1 )]) ).priority < slot.priority ) ))
			{
				 -- i;
			}
			
			this._slots.insert(i, slot);
		}
		
		
		/// <summary>
		/// Removes the first slot holding an equal listener (closures are equal when they bind the
		/// same object and method).
		/// </summary>
		public virtual void @remove(global::haxe.lang.Function listener)
		{
			if (( this._singleSlot != null ))
			{
				if (global::System.Object.Equals(((global::momo.signals.SignalSlot<object>) (this._singleSlot) ).listener, listener))
				{
					this._singleSlot = null;
				}
				
				return;
			}
			
			if (( this._slots != null ))
			{
				int i = 0;
				while (( i < this._slots.length ))
				{
					global::momo.signals.SignalSlot<object> slot = ((global::momo.signals.SignalSlot<object>) (this._slots[i]) );
					if (global::System.Object.Equals(slot.listener, listener))
					{
						this._slots.splice(i, 1);
						return;
					}
					
					 ++ i;
				}
				
			}
			
		}
		
		
		public virtual void clear()
		{
			this._singleSlot = null;
			if (( this._slots != null ))
			{
				this._slots.splice(0, this._slots.length);
			}
			
		}
		
		
		public virtual void dispose()
		{
			this.clear();
		}
		
		
		/// <summary>
		/// Takes the slots to call for one emit, in order, and drops the once-slots among them, so a
		/// listener added or removed while the signal runs only counts from the next emit.
		/// </summary>
		public virtual global::haxe.lang.Function[] takeListeners()
		{
			if (( this._slots == null ))
			{
				global::momo.signals.SignalSlot<object> single = ((global::momo.signals.SignalSlot<object>) (this._singleSlot) );
				if (( single == null ))
				{
					return new global::haxe.lang.Function[0];
				}
				
				if (single.isOnce)
				{
					this._singleSlot = null;
				}
				
				return new global::haxe.lang.Function[]{((global::haxe.lang.Function) (single.listener) )};
			}
			
			global::haxe.lang.Function[] listeners = new global::haxe.lang.Function[this._slots.length];
			int i = 0;
			while (( i < this._slots.length ))
			{
				listeners[i] = ((global::haxe.lang.Function) (((global::momo.signals.SignalSlot<object>) (this._slots[i]) ).listener) );
				 ++ i;
			}
			
			// Once-slots are spliced out in place: signals cast to other type arguments share
			// this array.
			int j = ( this._slots.length - 1 );
			while (( j >= 0 ))
			{
				if (((global::momo.signals.SignalSlot<object>) (this._slots[j]) ).isOnce)
				{
					this._slots.splice(j, 1);
				}
				
				 -- j;
			}
			
			return listeners;
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 4846113:
				{
					return new global::haxe.lang.Closure(this, "add", 4846113);
				}
				
				
				case 99598402:
				{
					return new global::haxe.lang.Closure(this, "addOnce", 99598402);
				}
				
				
				case 76061764:
				{
					return new global::haxe.lang.Closure(this, "remove", 76061764);
				}
				
				
				case 352592325:
				{
					return this._singleSlot;
				}
				
				
				case 2058594294:
				{
					return this._slots;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
			switch (hash)
			{
				case 352592325:
				{
					this._singleSlot = @value;
					return @value;
				}
				
				
				case 2058594294:
				{
					this._slots = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
					return @value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, @value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 4846113:
				{
					this.@add(((global::haxe.lang.Function) (dynargs[0]) ), global::haxe.lang.Null<int>.ofDynamic<int>(( (( dynargs.length > 1 )) ? (dynargs[1]) : (null) )));
					break;
				}
				
				
				case 99598402:
				{
					this.addOnce(((global::haxe.lang.Function) (dynargs[0]) ));
					break;
				}
				
				
				case 76061764:
				{
					this.@remove(((global::haxe.lang.Function) (dynargs[0]) ));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
	}
}
