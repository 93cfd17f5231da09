using System.Runtime.CompilerServices;
using haxe.lang;
using hxasync;
using hxasync.tools;

namespace lorvinor.controllers
{
	/// <summary>
	/// Handles the auth result: removes the auth controller, then retries the lobby on success
	/// and completes it with the auth error on failure.
	/// </summary>
	public class GetLobbyController_reloginAndRetry_33__Fun_0 : Function
	{
		public ServerAuthController serverAuthController;

		public GetLobbyController _g;

		public Function ___tryCatch;

		public GetLobbyController_reloginAndRetry_33__Fun_0(ServerAuthController serverAuthController, GetLobbyController _g, Function ___tryCatch) : base(1, 0)
		{
			this.serverAuthController = serverAuthController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			Task<AuthResult> task = default(Task<AuthResult>);
			if (__fn_dyn1 == Runtime.undefined)
			{
				task = ((Task<AuthResult>)((object)__fn_float1));
			}
			else
			{
				task = ((Task<AuthResult>)__fn_dyn1);
			}
			if (task.get_isFaulted() || task.get_isCancelled())
			{
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else
			{
				AuthResult result = task.get_result().value;
				// Removed on both success and failure, so a failed relogin leaves no child
				// controller behind.
				this._g.removeController(this.serverAuthController);
				if (result.success)
				{
					this._g.getLobby();
				}
				else
				{
					// On failure the lobby controller completes with the auth error.
					this._g.handleGetLobbyError(result.error);
				}
			}
			return null;
		}
	}
}
