/*
 * Declares purchase and key-performance event tracking; the two-argument purchase overload takes
 * no event name.
 */
namespace VelvaDex.Haxe.AppsFlyer
{
    public interface IAppsFlyerEvents
    {
        void TrackPurchaseEvent(double cost, string currency);
        void TrackPurchaseEvent(string eventName, double cost, string currency);
        void TrackKeyPerformanceEvent(string eventName, int count);
    }
}
