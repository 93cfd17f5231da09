/*
 * Holds what the buy-in popup returns: a result type and an optional buy-in amount, with Closed
 * results carrying null. Besides the typed constructor, the haxe.lang runtime gets an empty
 * construction path, creation from an array, and field get and set keyed by hash for dynamic
 * access.
 */
using Evtero.Scene.V3;

namespace lorvinor.presenters
{
	public class BuyInPopupResult : global::haxe.lang.HxObject
	{
		/// <summary>
		/// Leaves both fields at their defaults; __hx_createEmpty uses this constructor.
		/// </summary>
		public BuyInPopupResult(global::haxe.lang.EmptyObject empty)
		{
		}

		public BuyInPopupResult(global::lorvinor.presenters.BuyInPopupResultType type, global::haxe.lang.Null<double> buyIn)
		{
			global::lorvinor.presenters.BuyInPopupResult.__hx_ctor_pf_presenters_BuyInPopupResult(this, type, buyIn);
		}

		public static void __hx_ctor_pf_presenters_BuyInPopupResult(global::lorvinor.presenters.BuyInPopupResult __temp_me384, global::lorvinor.presenters.BuyInPopupResultType type, global::haxe.lang.Null<double> buyIn)
		{
			__temp_me384.type = type;
			__temp_me384.buyIn = buyIn;
		}

		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.presenters.BuyInPopupResult(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Expects the type at index 0 and the amount at index 1, the same order as the typed
		/// constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.presenters.BuyInPopupResult(((global::lorvinor.presenters.BuyInPopupResultType) (arr[0]) ), global::haxe.lang.Null<object>.ofDynamic<double>(arr[1]));
		}

		public global::lorvinor.presenters.BuyInPopupResultType type;

		public global::haxe.lang.Null<double> buyIn;

		/// <summary>
		/// Each known hash writes one field; any other hash goes to the base class.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 989257931:
				{
					this.buyIn = global::haxe.lang.Null<object>.ofDynamic<double>(value);
					return value;
				}
				
				case 1292432058:
				{
					this.type = ((global::lorvinor.presenters.BuyInPopupResultType) (value) );
					return value;
				}
				
				default:
				{
					return base.__hx_setField(@field, hash, value, handleProperties);
				}
				
			}
		}

		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 989257931:
				{
					// The nullable amount is handed out as a dynamic value.
					return this.buyIn.toDynamic();
				}
				
				case 1292432058:
				{
					return this.type;
				}
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}

		/// <summary>
		/// Adds this class's field names before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("buyIn");
			baseArr.push("type");
			base.__hx_getFields(baseArr);
		}

	}
}
