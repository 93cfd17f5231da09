/*
 * Adapts the billing facade to the app's transaction interfaces. Initialize connects the shared
 * facade and Deinitialize disconnects it. Between those two calls, StartTransaction buys an
 * AndroidProduct's SkuDetail and wraps the purchase that results, and GetPendingTransactions hands
 * the owned in-app purchases to a callback. Each AndroidPaymentTransaction keeps the facade with
 * its purchase, so Finish can consume that purchase through the same facade.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using InAppBilling.Android;

namespace VelvaDex.Haxe.Payments
{
  /// <summary>
  /// Runs transactions through the billing facade; a transaction is a bought purchase, consumed when
  /// it is finished.
  /// </summary>
  public class AndroidTransactionManager : ITransactionManager
  {
    private const string ItemTypeInApp = "inapp";

    private readonly BillingServiceFacade _facade;

    public AndroidTransactionManager(BillingServiceFacade facade)
    {
      _facade = facade;
    }

    public bool CanMakePayments
    {
      get { return _facade.CanMakePayments; }
    }

    /// <summary>
    /// The method is async void, so the caller gets no task. The callback runs once the facade's
    /// list of in-app purchases arrives.
    /// </summary>
    public async void GetPendingTransactions(Action<IPaymentTransaction[]> callback)
    {
      var purchases = await _facade.GetPurchases(ItemTypeInApp);
      callback(purchases.Select(purchase => (IPaymentTransaction) new AndroidPaymentTransaction(_facade, purchase)).ToArray());
    }

    public async Task<IPaymentTransaction> StartTransaction(IProduct product)
    {
      // The cast needs an AndroidProduct, such as AndroidProductStore.GetProductAsync returns; any
      // other IProduct throws InvalidCastException.
      var purchase = await _facade.BuyProduct(((AndroidProduct) product).SkuDetail);
      return new AndroidPaymentTransaction(_facade, purchase);
    }

    public void Initialize()
    {
      _facade.Connect();
    }

    public void Deinitialize()
    {
      _facade.Disconect();
    }
  }

  public class AndroidPaymentTransaction : IPaymentTransaction
  {
    private readonly BillingServiceFacade _facade;
    private readonly Purchase _purchase;

    public AndroidPaymentTransaction(BillingServiceFacade facade, Purchase purchase)
    {
      _facade = facade;
      _purchase = purchase;
    }

    public string TransactionId
    {
      get { return _purchase.OrderId; }
    }

    /// <summary>
    /// The purchase data as the store signed it, for the server to verify with Signature.
    /// </summary>
    public string ValidationInfo
    {
      get { return _purchase.OriginalJson; }
    }

    public string Signature
    {
      get { return _purchase.Signature; }
    }

    public void Finish()
    {
      _facade.ConsumePurchase(_purchase);
    }
  }
}
