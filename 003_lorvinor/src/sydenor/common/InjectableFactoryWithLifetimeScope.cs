/*
 * Holds an Autofac lifetime scope; Dispose only clears the reference and never calls Dispose on
 * the scope itself.
 */
using System;
using haxe.lang;
using Autofac;
namespace sydenor.common{
	public class InjectableFactoryWithLifetimeScope : System.IDisposable
	{
		public    InjectableFactoryWithLifetimeScope(Autofac.ILifetimeScope scope)
		{
			this._scope = ((Autofac.ILifetimeScope) (scope) );
		}
		
		
		public    Autofac.ILifetimeScope _scope;
		
		public virtual   void Dispose()
		{
			this._scope = default(Autofac.ILifetimeScope);
		}
		
	}
}
