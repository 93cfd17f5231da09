/*
 * Builds one-argument function objects that turn a response body into data. Each returned function
 * converts its argument to a string and parses it with haxe.format.JsonParser. The object parser
 * then maps the parsed value to one instance of the given type, the array parser maps it to an
 * array of that type, and the raw parser returns it unchanged. The type-specific parsers capture a
 * System.Type when built and are created anew on each call. The raw parser is one instance shared
 * through a static field.
 */
#pragma warning disable 109
using System;
using haxe.lang;
namespace lorvinor.servercommunication{
	public class PFResponseParserBuilder : haxe.lang.HxObject {
		public    PFResponseParserBuilder(haxe.lang.EmptyObject empty){
		}
		public    PFResponseParserBuilder(){
		}
		
		public static object __hx_createEmpty(){
			return new global::lorvinor.servercommunication.PFResponseParserBuilder(((haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		public static object __hx_create(global::Array arr){
			return new global::lorvinor.servercommunication.PFResponseParserBuilder();
		}
		
		/// <summary>
		/// Each call returns a new function that holds cls. T fixes the result type that
		/// DataMapper.create produces.
		/// </summary>
		public static haxe.lang.Function objectDataParser<T_c>(global::System.Type cls){
			return new global::lorvinor.servercommunication.PFResponseParserBuilder_objectDataParser_33__Fun<T_c>(((global::System.Type) (cls) ));
		}
		
		
		public static haxe.lang.Function arrayDataParser<T_c>(global::System.Type cls){
			return new global::lorvinor.servercommunication.PFResponseParserBuilder_arrayDataParser_43__Fun<T_c>(((global::System.Type) (cls) ));
		}
		
		
		public static haxe.lang.Function rawDataParser(){
			global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun parser;
			// The first call creates the raw parser and stores it in __hx_current, and later calls
			// return that same instance. It holds no per-call state, so one instance serves every
			// caller.
			if (global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun.__hx_current != null) {
				parser = global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun.__hx_current;
			}
			else {
				parser = new global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun();
				global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun.__hx_current = parser;
			}
			return parser;
		}
		
	}
	
	public class PFResponseParserBuilder_objectDataParser_33__Fun<T> : haxe.lang.Function {
		
		public PFResponseParserBuilder_objectDataParser_33__Fun(global::System.Type cls) : base(1, 0) {
			this.cls = cls;
		}
		
		
		public global::System.Type cls;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// When the runtime passes a number it arrives in __fn_float1 with __fn_dyn1 set to
			// undefined. In that case the number is turned into text before parsing, so either
			// form of argument reaches the parser as a string.
			string responseMessageBody = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (global::haxe.lang.Runtime.toString(((object) (__fn_float1) ))) : haxe.lang.Runtime.toString(__fn_dyn1) );
			coma.mapper.DataMapper mapper = new coma.mapper.DataMapper();
			// Nothing here catches errors, so an exception from the JSON parser on a malformed
			// body propagates out of the call before any mapping happens.
			object jsonObject = new haxe.format.JsonParser(responseMessageBody).parseRec();
			T data = mapper.create<T>(((object) (jsonObject) ), ((global::System.Type) (this.cls) ));
			return data;
		}
		
	}
	
	public class PFResponseParserBuilder_arrayDataParser_43__Fun<T> : haxe.lang.Function {
		
		public PFResponseParserBuilder_arrayDataParser_43__Fun(global::System.Type cls) : base(1, 0) {
			this.cls = cls;
		}
		
		
		public global::System.Type cls;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			string responseMessageBody = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (global::haxe.lang.Runtime.toString(((object) (__fn_float1) ))) : haxe.lang.Runtime.toString(__fn_dyn1) );
			coma.mapper.DataMapper mapper = new coma.mapper.DataMapper();
			object jsonObject = new haxe.format.JsonParser(responseMessageBody).parseRec();
			// createArray maps the parsed value into an Array<T>, building each element as the
			// captured cls.
			global::Array<T> list = mapper.createArray<T>(((object) (jsonObject) ), ((global::System.Type) (this.cls) ));
			return list;
		}
		
	}
	
	public class PFResponseParserBuilder_rawDataParser_53__Fun : haxe.lang.Function {
		
		public PFResponseParserBuilder_rawDataParser_53__Fun() : base(1, 0) {
		}
		
		
		public static global::lorvinor.servercommunication.PFResponseParserBuilder_rawDataParser_53__Fun __hx_current;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			string responseMessageBody = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (global::haxe.lang.Runtime.toString(((object) (__fn_float1) ))) : haxe.lang.Runtime.toString(__fn_dyn1) );
			coma.mapper.DataMapper mapper = new coma.mapper.DataMapper();
			object jsonObject = new haxe.format.JsonParser(responseMessageBody).parseRec();
			// The parsed value is returned as the parser produced it, without mapping to any type.
			return jsonObject;
		}
		
	}
}
