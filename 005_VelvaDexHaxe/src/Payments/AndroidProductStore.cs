/*
 * Wraps the billing facade's product lookup as an IProduct: GetProductAsync awaits the facade's
 * SkuDetail, and AndroidProduct reads price, currency code and product id straight from it.
 */
using System.Threading.Tasks;
using InAppBilling.Android;

namespace VelvaDex.Haxe.Payments
{
  public class AndroidProductStore : IProductStore
  {
    private readonly BillingServiceFacade _facade;

    public AndroidProductStore(BillingServiceFacade facade)
    {
      _facade = facade;
    }

    public async Task<IProduct> GetProductAsync(string productId)
    {
      return new AndroidProduct(await _facade.GetProduct(productId));
    }
  }

  public class AndroidProduct : IProduct
  {
    public AndroidProduct(SkuDetail skuDetail)
    {
      SkuDetail = skuDetail;
    }

    public SkuDetail SkuDetail { get; private set; }

    /// <summary>
    /// The store gives prices in millionths of the currency unit.
    /// </summary>
    public double LocalCurrencyAmount
    {
      // Dividing by the double 1000000.0 keeps the fraction: 1990000 micros gives 1.99, where
      // integer division would give 1.
      get { return SkuDetail.PriceAmountMicros / 1000000.0; }
    }

    public string LocalCurrencyCode
    {
      get { return SkuDetail.PriceCurrencyCode; }
    }

    public string ProductId
    {
      get { return SkuDetail.Sku; }
    }
  }
}
