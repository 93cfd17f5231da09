/*
 * Function object that holds an error value and throws it wrapped as a HaxeException when invoked
 * with no arguments.
 */
using System.Runtime.CompilerServices;
using haxe.lang;

namespace lorvinor.controllers
{
	public class GetLobbyController_reloginAndRetry_539__Fun : Function
	{
		public object err;

		public GetLobbyController_reloginAndRetry_539__Fun(object err) : base(0, 0)
		{
			this.err = err;
		}

		public override object __hx_invoke0_o()
		{
			throw HaxeException.wrap(this.err);
		}
	}
}
