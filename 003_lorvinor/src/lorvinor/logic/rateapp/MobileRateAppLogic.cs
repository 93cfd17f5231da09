/*
 * Implements IRateAppLogic by creating its own RateUsLogic and forwarding openRateUsPage to it.
 */
namespace lorvinor.logic.rateapp
{
	public class MobileRateAppLogic : global::haxe.lang.HxObject, hxautofac.IInjectable, IRateAppLogic
	{
		public VelvaDex.Haxe.RateUs.RateUsLogic _logic;

		public MobileRateAppLogic()
		{
			_logic = new VelvaDex.Haxe.RateUs.RateUsLogic();
		}

		public virtual void openRateUsPage()
		{
			_logic.OpenRateUsPage();
		}
	}
}
