/*
 * Implements IAppRestartLogic without restarting anything: restartApp only records an "App
 * Reconnected!" entry through PFLog and passes the result to the debug logger.
 */
namespace lorvinor.logic.reconnect
{
	public class SaAppRestartLogic : global::haxe.lang.HxObject, hxautofac.IInjectable, IAppRestartLogic
	{
		public virtual void restartApp()
		{
			object message = lorvinor.log.PFLog.addLog("App Reconnected!", null);

			momo.debug.Debug._logger.__log(Std.@string(message), 4, new haxe.lang.DynamicObject(
				new int[] { 302979532, 1547539107, 1648581351 },
				new object[] { "restartApp", "pf.logic.reconnect.SaAppRestartLogic", "SaAppRestartLogic.hx" },
				new int[] { 1981972957 },
				new double[] { 11d }));
		}
	}
}
