/*
 * Stands in for an IDebugDisplay that shows nothing. getDebugLines returns the same list object on
 * every call, addLine and removeLine do nothing, maxLines is fixed at 10, and showRunningLog is a
 * plain stored flag. The static constructor records type information for the rtdti runtime: no
 * constructor arguments, the IInjectable and IDebugDisplay interfaces, and a Bool showRunningLog
 * property. The __hx_ overrides let dynamic haxe code read, write and call these members by hash,
 * and pass every unmatched hash on to the base class.
 */
using System;
using haxe.lang;
namespace sydenor.common{
	public class DebugDisplayStub : global::haxe.lang.HxObject, global::hxautofac.IInjectable, global::sydenor.common.debuginfo.IDebugDisplay, global::haxe.lang.IHxObject
	{
		/// <summary>
		/// Builds the TypeInfo once per type. The arrays for constructor args, vars and functions
		/// are left empty, and the only property entry is showRunningLog, whose type is then set to
		/// the resolved Bool class.
		/// </summary>
		static DebugDisplayStub()
		{
			global::rtdti.data.TypeInfo info = new global::rtdti.data.TypeInfo(typeof(global::sydenor.common.DebugDisplayStub));
			global::Array<object> constructorArgs = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			info.__set_constructor_args(((global::Array<object>) (constructorArgs) ));
			info.__set_implementation(new global::Array<object>(new object[]{((object) (global::Type.resolveClass(((string) ("hxautofac.IInjectable") ))) ), ((object) (global::Type.resolveClass(((string) ("sydenor.common.debuginfo.IDebugDisplay") ))) )}));
			info.__set_owned_implementation(new global::Array<object>(new object[]{((object) (global::Type.resolveClass(((string) ("hxautofac.IInjectable") ))) ), ((object) (global::Type.resolveClass(((string) ("sydenor.common.debuginfo.IDebugDisplay") ))) )}));
			global::Array<object> varInfos = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			info.__set_var_infos(((global::Array<object>) (varInfos) ));
			global::Array<object> funcInfos = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			info.__set_func_infos(((global::Array<object>) (funcInfos) ));
			object showRunningLogMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
			object showRunningLogInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{((object) (showRunningLogMeta) ), "Bool", true, "showRunningLog", default(object), default(object), true}, new int[]{}, new double[]{})) );
			global::Array<object> propInfos = ((global::Array<object>) (new global::Array<object>(new object[]{((object) (showRunningLogInfo) )})) );
			// Replaces the type entry of the property info with the resolved class for Bool.
			global::haxe.lang.Runtime.setField(((object) (propInfos[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("Bool") )))) );
			info.__set_prop_infos(((global::Array<object>) (propInfos) ));
			global::sydenor.common.DebugDisplayStub.typeInfo = ((global::rtdti.data.TypeInfo) (info) );
		}
		
		
		/// <summary>
		/// Used by __hx_createEmpty. It skips __hx_ctor_sf_common_DebugDisplayStub, so _empty stays
		/// null until something sets it.
		/// </summary>
		public    DebugDisplayStub(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public    DebugDisplayStub()
		{
			// All field setup lives in the static helper, so the normal constructor and reflective
			// creation share one initializer.
			global::sydenor.common.DebugDisplayStub.__hx_ctor_sf_common_DebugDisplayStub(this);
		}
		
		
		public static   void __hx_ctor_sf_common_DebugDisplayStub(global::sydenor.common.DebugDisplayStub instance)
		{
			// Created once per instance; this is the list getDebugLines hands out.
			instance._empty = ((global::Array<object>) (global::momo.cs._CsList.CsList_Impl_._new<object>(default(global::haxe.lang.Null<int>))) );
		}
		
		
		/// <summary>
		/// The arguments are ignored, which matches the empty constructor-argument list recorded in
		/// TypeInfo.
		/// </summary>
		public static   object __instantiate__(global::Array constructorArgs)
		{
			return ((object) (new global::sydenor.common.DebugDisplayStub()) );
		}
		
		
		public static new   object __hx_createEmpty()
		{
			return new global::sydenor.common.DebugDisplayStub(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new   object __hx_create(global::Array arr)
		{
			return new global::sydenor.common.DebugDisplayStub();
		}
		
		
		public static new   global::rtdti.data.TypeInfo typeInfo;
		
		public    global::Array<object> _empty;
		
		public    bool _showRunningLog;
		
		/// <summary>
		/// Returns the same list object on every call. Nothing in this class ever adds to it.
		/// </summary>
		public virtual   global::Array<object> getDebugLines()
		{
			return ((global::Array<object>) (this._empty) );
		}
		
		
		/// <summary>
		/// Lines passed in are dropped, so they never appear in getDebugLines.
		/// </summary>
		public virtual   void addLine(global::sydenor.common.debuginfo.DebugLine line)
		{
		}
		
		
		public virtual   void removeLine(global::sydenor.common.debuginfo.DebugLine line)
		{
		}
		
		
		/// <summary>
		/// The flag is stored but nothing in this class reads it to change behavior.
		/// </summary>
		public virtual   bool get_showRunningLog()
		{
			return ((bool) (this._showRunningLog) );
		}
		
		
		public virtual   bool set_showRunningLog(bool value)
		{
			this._showRunningLog = ((bool) (value) );
			// Returns the value passed in, so haxe property assignment yields the assigned value.
			return ((bool) (value) );
		}
		
		
		public virtual   int get_maxLines()
		{
			// Fixed count. DebugConsoleComponent creates this many renderers when this stub is the
			// display.
			return 10;
		}
		
		
		/// <summary>
		/// Dynamic writes are routed by hash. One case writes _showRunningLog directly, one
		/// replaces _empty, and the property case goes through set_showRunningLog. Any other hash
		/// goes to the base class.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties){
			switch (hash) {
				case 80037825:
				{
					this._showRunningLog = ((bool) (global::haxe.lang.Runtime.toBool(((object) (value) ))) );
					return value;
				}
				
				
				case 1807843790:
				{
					// Cast through Array.__hx_cast so a dynamically typed array can be stored in
					// the typed field.
					this._empty = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				case 996474658:
				{
					this.set_showRunningLog(((bool) (global::haxe.lang.Runtime.toBool(((object) (value) ))) ));
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// For method names this returns a Closure bound to this instance. For fields and
		/// properties it returns the current value, and the maxLines property is answered by
		/// calling get_maxLines.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties){
			switch (hash) {
				case 1413014724:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("get_maxLines") ), ((int) (1413014724) ));
				}
				
				
				case 867045983:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("set_showRunningLog") ), ((int) (867045983) ));
				}
				
				
				case 1459544043:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("get_showRunningLog") ), ((int) (1459544043) ));
				}
				
				
				case 1154634328:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("removeLine") ), ((int) (1154634328) ));
				}
				
				
				case 66083509:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("addLine") ), ((int) (66083509) ));
				}
				
				
				case 1347947234:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("getDebugLines") ), ((int) (1347947234) ));
				}
				
				
				case 80037825:
				{
					return this._showRunningLog;
				}
				
				
				case 1807843790:
				{
					return this._empty;
				}
				
				
				case 522137787:
				{
					return this.get_maxLines();
				}
				
				
				case 996474658:
				{
					return this.get_showRunningLog();
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Float-typed reads are special-cased for maxLines only, returning 10.0. Everything else
		/// falls through to the base class.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties){
			if (( hash == 522137787 )) {
				return ((double) (this.get_maxLines()) );
			}
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		/// <summary>
		/// Calls a method by hash with arguments taken from dynargs. addLine and removeLine break
		/// out of the switch and end with a null result. The other methods return their value
		/// boxed.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs){
			switch (hash) {
				case 1413014724:
				{
					return ((object) (this.get_maxLines()) );
				}
				
				
				case 867045983:
				{
					return ((object) (this.set_showRunningLog(((bool) (global::haxe.lang.Runtime.toBool(((object) (dynargs[0]) ))) ))) );
				}
				
				
				case 1459544043:
				{
					return ((object) (this.get_showRunningLog()) );
				}
				
				
				case 1154634328:
				{
					this.removeLine(((global::sydenor.common.debuginfo.DebugLine) (dynargs[0]) ));
					break;
				}
				
				
				case 66083509:
				{
					this.addLine(((global::sydenor.common.debuginfo.DebugLine) (dynargs[0]) ));
					break;
				}
				
				
				case 1347947234:
				{
					return ((object) (this.getDebugLines()) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's four field and property names before the base class adds its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr){
			baseArr.push("_showRunningLog");
			baseArr.push("_empty");
			baseArr.push("maxLines");
			baseArr.push("showRunningLog");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
