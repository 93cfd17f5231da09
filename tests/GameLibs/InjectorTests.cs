/*
 * Checks that hxautofac.Injector builds a class from its static typeInfo. Each listed constructor
 * argument is resolved from the Autofac container by its type, and the values are passed in order
 * to __instantiate__.
 */
using Autofac;
using Xunit;

namespace Tests.GameLibs
{
	public class InjectorTests
	{
		[Fact]
		public void ResolvesConstructorArgumentsFromTypeInfo()
		{
			var builder = new ContainerBuilder();
			builder.RegisterInstance(new Dependency());
			using var container = builder.Build();

			var made = (Injected)hxautofac.Injector.resolve(container, typeof(Injected));

			Assert.Same(container.Resolve<Dependency>(), made.dependency);
			Assert.Null(made.optional);
		}

		public class Dependency { }
		public class Unregistered { }

		// A class in the shape the generator gives injectable classes: typeInfo names the
		// constructor arguments, __instantiate__ takes them in order.
		public class Injected : haxe.lang.HxObject, hxautofac.IInjectable
		{
			public static rtdti.data.TypeInfo typeInfo;
			static Injected()
			{
				var info = new rtdti.data.TypeInfo(typeof(Injected));
				// One DynamicObject per constructor argument, in parameter order; the Dependency
				// entry carries false and the Unregistered entry true, and the test expects only
				// the Unregistered argument, whose type the container lacks, to arrive as null.
				var args = new Array<object>(new object[]{
					new haxe.lang.DynamicObject(new int[]{421380522, 1292432058}, new object[]{false, typeof(Dependency)}, new int[]{1257939113}, new double[]{0}),
					new haxe.lang.DynamicObject(new int[]{421380522, 1292432058}, new object[]{true, typeof(Unregistered)}, new int[]{1257939113}, new double[]{1})});
				info.__set_constructor_args(args);
				typeInfo = info;
			}
			public Injected(Dependency dependency, Unregistered optional) { this.dependency = dependency; this.optional = optional; }
			/// <summary>
			/// Arguments are read by position, so their order has to match the list in typeInfo.
			/// </summary>
			public static object __instantiate__(Array constructorArgs) => new Injected((Dependency)constructorArgs[0], (Unregistered)constructorArgs[1]);
			public Dependency dependency;
			public Unregistered optional;
		}
	}
}
