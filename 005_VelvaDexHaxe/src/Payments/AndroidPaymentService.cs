/*
 * Builds the base payment service from a transaction manager and a product store that share one
 * billing facade.
 */
namespace VelvaDex.Haxe.Payments
{
  public class AndroidPaymentService : PaymentService
  {
    public AndroidPaymentService(BillingServiceFacade facade)
        : base(new AndroidTransactionManager(facade), new AndroidProductStore(facade)) { }
  }
}
