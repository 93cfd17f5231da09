/*
 * Continuation that runs when the ServerAuthController build task ends. A faulted or cancelled
 * task sends its error to the shared tryCatch. Otherwise the built controller is added as a child
 * of the lobby controller, and its result task gets two continuations: the auth-result handler,
 * then a finishing step. The task comes from the dynamic argument, or from the numeric one when
 * the dynamic one is Runtime.undefined.
 */
using System.Runtime.CompilerServices;
using haxe.lang;
using hxasync;
using hxasync.tools;

namespace lorvinor.controllers
{
	public class GetLobbyController_reloginAndRetry_33__Fun : Function
	{
		public GetLobbyController _g;

		public Function ___tryCatch;

		public GetLobbyController_reloginAndRetry_33__Fun(GetLobbyController _g, Function ___tryCatch) : base(1, 0)
		{
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			Task<ServerAuthController> task = default(Task<ServerAuthController>);
			if (__fn_dyn1 == Runtime.undefined)
			{
				task = ((Task<ServerAuthController>)((object)__fn_float1));
			}
			else
			{
				task = ((Task<ServerAuthController>)__fn_dyn1);
			}
			if (task.get_isFaulted() || task.get_isCancelled())
			{
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else
			{
				ServerAuthController serverAuthController = task.get_result().value;
				this._g.addController(serverAuthController);
				Function finish = new GetLobbyController_reloginAndRetry_39__Fun(this.___tryCatch);
				Function fn = new GetLobbyController_reloginAndRetry_33__Fun_0(serverAuthController, this._g, this.___tryCatch);
				Task<AuthResult> task2 = AsyncCallStack.csWrap<AuthResult>(serverAuthController.get_result());
				task2.continueWith<object>(fn, null, null).continueWith<object>(finish, null, null);
			}
			return null;
		}
	}
}
