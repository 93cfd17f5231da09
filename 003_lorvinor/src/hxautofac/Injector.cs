namespace hxautofac
{
	/// <summary>
	/// Builds classes on Autofac from their generated TypeInfo: each constructor argument is
	/// resolved by the type its TypeInfo names (an optional one that is not registered stays null),
	/// then the class's static __instantiate__ gets them in order. Classes without a TypeInfo are
	/// resolved by Autofac itself.
	/// </summary>
	public class Injector : global::haxe.lang.HxObject
	{
		public Injector()
		{
		}
		
		
		public static object resolve(global::Autofac.IComponentContext context, global::System.Type type, params global::Autofac.Core.Parameter[] parameters)
		{
			global::rtdti.data.TypeInfo info = global::rtdti.data.TypeInfo.of(type);
			global::System.Reflection.MethodInfo instantiate = type.GetMethod("__instantiate__", ( global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static ));
			if (( ( info == null ) || ( instantiate == null ) ))
			{
				return global::Autofac.ResolutionExtensions.Resolve(context, type, parameters);
			}
			
			global::Array<object> args = new global::Array<object>(new object[]{});
			int i = 0;
			while (( i < info.constructor_args.length ))
			{
				object arg = info.constructor_args[i];
				global::System.Type argType = ((global::System.Type) (global::haxe.lang.Runtime.getField(arg, "type", 1292432058, false)) );
				bool isOptional = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(arg, "isOptional", 421380522, false));
				object value = null;
				if (( argType != null ))
				{
					if (isOptional)
					{
						global::Autofac.ResolutionExtensions.TryResolve(context, argType, out value);
					}
					else
					{
						value = global::Autofac.ResolutionExtensions.Resolve(context, argType);
					}
					
				}
				
				args.push(value);
				 ++ i;
			}
			
			return instantiate.Invoke(null, new object[]{args});
		}
		
		
	}
}
