/*
 * Pairs a text string with an Evtero color as one value that is compared by content. Two instances
 * are equal when their texts match under string.Equals and their colors match under Color.Equals.
 * Both fields are public and mutable. The __hx_* members let them be read, written and listed by
 * field-name hash.
 */
using System;
using Evtero;
using haxe.lang;
using global::System;

namespace sydenor.common.debuginfo
{
	public class LineWithColor : global::haxe.lang.HxObject, global::momo.IEquatable<object>, global::haxe.lang.IGenericObject
	{
		public  LineWithColor(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// Stores both values as given, without a null check, so text may be null when a caller
		/// passes null.
		/// </summary>
		public  LineWithColor(string text, global::Evtero.Color color)
		{
			global::sydenor.common.debuginfo.LineWithColor.__hx_ctor_sf_common_debuginfo_LineWithColor(this, text, color);
		}
		
		
		/// <summary>
		/// Assigns the text and color to the instance passed in.
		/// </summary>
		public static void __hx_ctor_sf_common_debuginfo_LineWithColor(global::sydenor.common.debuginfo.LineWithColor __temp_me491, string text, global::Evtero.Color color)
		{
			#line 61 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me491.text = text;
			#line 62 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me491.color = color;
		}
		
		
		public virtual object momo_IEquatable_cast<T_c>()
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			return this;
		}
		
		
		public static object __hx_createEmpty()
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			return new global::sydenor.common.debuginfo.LineWithColor(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Rebuilds an instance from a dynamic array: text at index 0, color at index 1.
		/// </summary>
		public static object __hx_create(global::Array arr)
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			return new global::sydenor.common.debuginfo.LineWithColor(((string) (global::haxe.lang.Runtime.toString(arr[0])) ), ((global::Evtero.Color) (arr[1]) ));
		}
		
		
		/// <summary>
		/// Casts the argument and forwards it to the typed overload. A non-LineWithColor argument
		/// throws InvalidCastException. A null argument survives the cast and then throws
		/// NullReferenceException when other.text is read.
		/// </summary>
		public virtual bool equals(object other)
		{
			#line 65 "sydenor/common/debuginfo/DebugLine.hx"
			return this.equals(((global::sydenor.common.debuginfo.LineWithColor) (other) ));
		}
		
		
		public virtual bool equals(global::sydenor.common.debuginfo.LineWithColor other)
		{
			#line 67 "sydenor/common/debuginfo/DebugLine.hx"
			// The static string.Equals treats two null texts as equal and a null text as unequal
			// to any non-null one.
			return ( string.Equals(this.text, other.text) && this.color.Equals(other.color) );
		}
		
		
		/// <summary>
		/// Writes color or text by name hash; unknown names go to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 1247572323:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					this.color = ((global::Evtero.Color) (value) );
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 1291439277:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					this.text = global::haxe.lang.Runtime.toString(value);
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				default:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Returns a Closure for equals, or the current color or text; other names go to the base
		/// class.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 1072885311:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "equals", 1072885311);
				}
				
				
				case 1247572323:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return this.color;
				}
				
				
				case 1291439277:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return this.text;
				}
				
				
				default:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				// Always dispatches to the typed overload with a cast, so the dynamic call follows
				// the same null and type rules.
				case 1072885311:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return this.equals(((global::sydenor.common.debuginfo.LineWithColor) (dynargs[0]) ));
				}
				
				
				default:
				{
					#line 60 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Lists the two data fields ahead of the base class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("color");
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("text");
			#line 60 "sydenor/common/debuginfo/DebugLine.hx"
			base.__hx_getFields(baseArr);
		}
		
		
		public string text;
		
		public global::Evtero.Color color;
	}
}
