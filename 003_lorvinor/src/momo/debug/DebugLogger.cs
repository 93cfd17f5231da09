/*
 * Sends each log message to every registered printer unless the message's level shares no bit with
 * the filter mask. Printers are registered with add and called in the order they were added, once
 * for each message that passes the mask. The trace function passed to the constructor is stored
 * and can be read or replaced by name through the reflective accessors, as can the printer list
 * and the mask.
 */
namespace momo.debug
{
	public class DebugLogger : global::haxe.lang.HxObject, global::momo.debug._Debug.ILogger
	{
		/// <summary>
		/// Leaves all fields at their defaults, so _printers is null; __hx_createEmpty uses this
		/// path, and the fields must be assigned before add or __log is called.
		/// </summary>
		public DebugLogger(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public DebugLogger(global::haxe.lang.Function haxeTraceMethod)
		{
			global::momo.debug.DebugLogger.__hx_ctor_momo_debug_DebugLogger(this, haxeTraceMethod);
		}
		
		
		/// <summary>
		/// Shared body of the main constructor: it starts with an empty printer list and a filter
		/// of 65535, which has its low sixteen bits set, so any level with at least one of those
		/// bits passes until filter is changed.
		/// </summary>
		public static  void __hx_ctor_momo_debug_DebugLogger(global::momo.debug.DebugLogger __temp_me117, global::haxe.lang.Function haxeTraceMethod)
		{
			global::Array<object> tmp = new global::Array<object>(new object[]{});
			__temp_me117._printers = tmp;
			
			__temp_me117.filter = 65535;
			__temp_me117._haxeTrace = haxeTraceMethod;
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::momo.debug.DebugLogger(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			// Rebuilds a logger from an argument array whose first element is the trace function.
			return new global::momo.debug.DebugLogger(((global::haxe.lang.Function) (arr[0]) ));
		}
		
		
		public  int filter;
		
		public  global::Array<object> _printers;
		
		public  global::haxe.lang.Function _haxeTrace;
		
		/// <summary>
		/// Duplicates are not checked, so a printer added twice prints each message twice.
		/// </summary>
		public virtual  void add(global::momo.debug.ILogPrinter printer)
		{
			this._printers.push(((global::momo.debug.ILogPrinter) (printer) ));
		}
		
		
		public virtual  void __log(string message, int level, object pos)
		{
			// Bitwise test: with filter 65535, level 4 gives 4 and passes, while level 0 or level
			// 65536 gives 0 and returns before any printer runs.
			if (( ( (int) (this.filter) & (int) (level) ) == 0 ))
			{
				return ;
			}
			
			int _g = 0;
			
			global::Array<object> _g1 = this._printers;
			
			// The length is re-read on each pass, so a printer pushed onto the list during this
			// loop is also called for the same message.
			while (((_g < _g1.length)))
			{
				global::momo.debug.ILogPrinter printer = ((global::momo.debug.ILogPrinter) (_g1[_g]) );
				
				_g++;
				printer.print(message, level, pos);
			}
		}
		
		
		/// <summary>
		/// Float-path setter that handles only filter, truncated by the int cast (3.9 becomes 3);
		/// other names go to the base class.
		/// </summary>
		public override  double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 87367608:
				{
					this.filter = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective setter for the three stored fields, chosen by the hash argument; unknown
		/// hashes go to the base class. The printer list is converted with
		/// Array&lt;object&gt;.__hx_cast, so a plain Array can be assigned.
		/// </summary>
		public override  object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1127906368:
				{
					this._haxeTrace = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				case 1891451064:
				{
					this._printers = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value)))) );
					return value;
				}
				
				
				case 87367608:
				{
					this.filter = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective getter: add and __log come back as bound closures rather than being called,
		/// and the fields return their current values.
		/// </summary>
		public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1915663716:
				{
					return new global::haxe.lang.Closure(this, "__log", 1915663716);
				}
				
				
				case 4846113:
				{
					return new global::haxe.lang.Closure(this, "add", 4846113);
				}
				
				
				case 1127906368:
				{
					return this._haxeTrace;
				}
				
				
				case 1891451064:
				{
					return this._printers;
				}
				
				
				case 87367608:
				{
					return this.filter;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override  double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 87367608:
				{
					return ((double) (this.filter) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic call entry for __log and add; __log's arguments are converted with
		/// Runtime.toString and Runtime.toInt, and both cases return null.
		/// </summary>
		public override  object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1915663716:
				{
					this.__log(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toInt(dynargs[1]), dynargs[2]);
					break;
				}
				
				
				case 4846113:
				{
					this.add(((global::momo.debug.ILogPrinter) (dynargs[0]) ));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		/// <summary>
		/// Lists this class's field names ahead of the base class's.
		/// </summary>
		public override  void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("_haxeTrace");
			baseArr.push("_printers");
			baseArr.push("filter");
			base.__hx_getFields(baseArr);
		}
	}
}
