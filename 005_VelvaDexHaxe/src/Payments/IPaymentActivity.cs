/*
 * Exposes a payment flow's Android Activity and an event carrying its activity results.
 */
using Android.App;
using Android.Content;

namespace VelvaDex.Haxe.Payments
{
    public interface IPaymentActivity
    {
        event System.Action<int, Result, Intent> HandleActivityResult;

        Activity AndroidActivity { get; }
    }
}
