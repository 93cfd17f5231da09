/*
 * Wraps the in-app billing service with product, purchase and consume calls and turns failed
 * responses into payment exceptions. The constructor creates the billing service and subscribes to
 * the activity's results, forwarding each one to the service. Connect must have finished, with
 * purchases supported, before GetProduct or BuyProduct are called, or they throw. GetPurchases and
 * ConsumePurchase skip that check. Dispose releases the billing service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using InAppBilling.Android;
using VelvaDex.Haxe.Facebook;
using VelvaDex.Haxe.Payments.Exceptions;

namespace VelvaDex.Haxe.Payments
{
  public class BillingServiceFacade : IDisposable
  {
    private readonly IBillingService _billingService;
    private readonly IActivityLifecycle<global::Android.App.Result, global::Android.Content.Intent> _activityLifecycle;

    public BillingServiceFacade(IActivityLifecycle<global::Android.App.Result, global::Android.Content.Intent> activityLifecycle, Activity activity)
    {
      _billingService = new BillingService(activity);
      _activityLifecycle = activityLifecycle;
      _activityLifecycle.Resulted += HandleActivityResult;
    }

    private void HandleActivityResult(int requestCode, Result resultCode, Intent data)
    {
      // Converts the Result enum to its int code, which is the form the billing service takes.
      _billingService.HandleActivityResult(requestCode, (int) resultCode, data);
    }

    public Task Connect()
    {
      return _billingService.Connect();
    }

    public void Disconect()
    {
      _billingService.Disconect();
    }

    public async Task<SkuDetail> GetProduct(string productId)
    {
      // Throws without waiting when the service is not connected or purchases are not supported.
      if (!SupportPurchase)
        throw new ProductRequestException("Can not connect to product store");

      var request = new GetSkuDetails("inapp", new[] { productId });
      GetSkuDetailsResponse response = null;
      try
      {
        response = await _billingService.SendRequest(request);
      }
      catch (OverflowException ex)
      {
        throw new ProductRequestException(ex.Message);
      }

      if (response == null)
        throw new ProductRequestException(string.Format("Error while getting product {0}", productId));
      if (!response.Success)
      {
        throw new ProductRequestException(response.Message);
      }

      // Rejects an empty result so the FirstOrDefault below never returns null.
      if (response.Details.Count == 0)
        throw new ProductRequestException(string.Format("Product {0} does not exist", productId));
      return response.Details.FirstOrDefault();

    }

    public async Task<IList<Purchase>> GetPurchases(string itemType)
    {
      var request = new GetPurchases(itemType);
      var purchasesResponse = await _billingService.SendRequest(request);
      // A failed response gives an empty list, so callers cannot tell a failure from having no
      // purchases.
      return purchasesResponse.Success ? purchasesResponse.PurchasedItems : new List<Purchase>();
    }

    public async Task<Purchase> BuyProduct(SkuDetail product)
    {
      if (!SupportPurchase)
        throw new PurchaseException();

      // Requests an in-app item and passes an empty string as the third argument.
      var request = new GetBuyIntent(product.Sku, "inapp", string.Empty);
      var getBuyIntentResponse = await _billingService.SendRequest(request);

      // Checked before the generic failure below, because both conditions need Success to be
      // false; in the other order, code -1005 would become a plain PurchaseException.
      if (!getBuyIntentResponse.Success && getBuyIntentResponse.ResponseCode == -1005)
        throw new UserCanceledException(getBuyIntentResponse.Message);

      if (!getBuyIntentResponse.Success)
        throw new PurchaseException(getBuyIntentResponse.Message);

      return getBuyIntentResponse.Purchase;
    }

    public async Task ConsumePurchase(Purchase purchase)
    {
      var request = new ConsumePurchase(purchase);

      // The response is ignored, so a failed consume does not throw here.
      await _billingService.SendRequest(request);
    }

    public bool CanMakePayments
    {
      // Always returns true, without checking the connection state that SupportPurchase tests.
      get { return true; }
    }

    private bool SupportPurchase
    {
      get { return _billingService.Connected && _billingService.PurchasesSupported; }
    }

    public void Dispose()
    {
      _billingService.Dispose();
    }
  }
}
