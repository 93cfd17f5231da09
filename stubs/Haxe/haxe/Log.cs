// Stands in for Haxe's haxe.Log on the C# target: trace(value, posInfos) written to the console as "File.hx:line: value".
namespace haxe
{
	public class Log
	{
		public static haxe.lang.Function trace = new Trace();

		sealed class Trace : haxe.lang.VarArgsBase
		{
			public Trace() : base(-1, -1) { }

			public override object __hx_invokeDynamic(global::Array dynArgs)
			{
				object v = dynArgs.length > 0 ? dynArgs[0] : null;
				object infos = dynArgs.length > 1 ? dynArgs[1] : null;
				string msg = haxe.lang.Runtime.toString(v);
				if (infos != null)
					msg = haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(infos, "fileName", haxe.lang.FieldLookup.hash("fileName"), false)) + ":"
						+ haxe.lang.Runtime.toString(haxe.lang.Runtime.getField_f(infos, "lineNumber", haxe.lang.FieldLookup.hash("lineNumber"), false)) + ": " + msg;
				System.Console.WriteLine(msg);
				return null;
			}
		}
	}
}
