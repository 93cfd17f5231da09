/*
 * Builds once, in the static constructor, a metadata value of three nested dynamic objects keyed
 * by integer hashes, the innermost holding an array with the string "GetObject".
 */
using System;

namespace Evtero.Components {
	using Evtero.Components;

	using Evtero.MVC;

	public class IPropertyHolder_HxMeta {
		static IPropertyHolder_HxMeta() {
			__meta__ = new haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new haxe.lang.DynamicObject(new int[]{295045109}, new object[]{new haxe.lang.DynamicObject(new int[]{572311959}, new object[]{new global::Array<object>(new object[]{"GetObject"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		public static object __meta__;
	}
	
}
