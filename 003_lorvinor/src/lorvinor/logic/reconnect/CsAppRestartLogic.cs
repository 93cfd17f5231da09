/*
 * Restarts the app through its own AppRestartLogic instance. It logs the attempt and catches any
 * exception, so a failed restart is logged rather than passed to the caller.
 */
namespace lorvinor.logic.reconnect
{
	public class CsAppRestartLogic : global::haxe.lang.HxObject, hxautofac.IInjectable, IAppRestartLogic
	{
		public VelvaDex.Haxe.AppRestartLogic.AppRestartLogic _logic;

		public CsAppRestartLogic()
		{
			_logic = new VelvaDex.Haxe.AppRestartLogic.AppRestartLogic();
		}

		public virtual void restartApp()
		{
			try
			{
				lorvinor.log.PFLog.addLog("Calling app restart from CS", null);
				_logic.RestartApp();
			}
			catch (System.Exception ex)
			{
				// A HaxeException carries the thrown value in obj, so that value is taken out for
				// the message; other exceptions are used as they are.
				object e = ex is haxe.lang.HaxeException ? ((haxe.lang.HaxeException)ex).obj : ex;
				object message = lorvinor.log.PFLog.addLog("restartApp error " + Std.@string(e), null);

				momo.debug.Debug._logger.__log(Std.@string(message), 2, new haxe.lang.DynamicObject(
					new int[] { 302979532, 1547539107, 1648581351 },
					new object[] { "restartApp", "pf.logic.reconnect.CsAppRestartLogic", "CsAppRestartLogic.hx" },
					new int[] { 1981972957 },
					new double[] { 21d }));
			}
		}
	}
}
