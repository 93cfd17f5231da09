/*
 * A two-case enumeration of popup results, Selected at index 0 and Closed at index 1; getTag looks
 * up each case's name in the names array.
 */
using Evtero.Scene.V3;

namespace lorvinor.presenters
{
	public class BuyInPopupResultType : global::haxe.lang.Enum
	{
		public BuyInPopupResultType(int index) : base(index)
		{
		}

		public static readonly global::lorvinor.presenters.BuyInPopupResultType Selected = new global::lorvinor.presenters.BuyInPopupResultType(0);
		
		public static readonly global::lorvinor.presenters.BuyInPopupResultType Closed = new global::lorvinor.presenters.BuyInPopupResultType(1);
		
		/// <summary>
		/// Names are read by each case's index, so their order has to match the constructor
		/// arguments above.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"Selected", "Closed"};

		public override string getTag()
		{
			return global::lorvinor.presenters.BuyInPopupResultType.__hx_constructs[this.index];
		}

	}
}
