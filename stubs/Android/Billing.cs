// Stand-in for the InAppBilling.Android library (Google Play in-app billing): it charges nothing. Every product asked
// for is listed at price 0, and a purchase opens the store's purchase activity for a result: it is paid only when
// that activity comes back Ok with purchase data (INAPP_PURCHASE_DATA, INAPP_DATA_SIGNATURE), which only a test's own
// call does; otherwise (no store app here) it comes back cancelled, answered unpaid. A paid purchase is owned, and
// listed by GetPurchases, until ConsumePurchase consumes it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace InAppBilling.Android
{
	public class Purchase
	{
		internal Purchase(string originalJson, string signature)
		{
			OriginalJson = originalJson;
			Signature = signature;
			using (var json = System.Text.Json.JsonDocument.Parse(originalJson))
			{
				System.Text.Json.JsonElement element;
				OrderId = json.RootElement.TryGetProperty("orderId", out element) ? element.GetString() : null;
				ProductId = json.RootElement.TryGetProperty("productId", out element) ? element.GetString() : null;
			}
		}

		public string OrderId { get; private set; }
		public string ProductId { get; private set; }
		public string OriginalJson { get; private set; }
		public string Signature { get; private set; }
	}

	public class SkuDetail
	{
		public string Sku { get; internal set; }
		public long PriceAmountMicros { get; internal set; }
		public string PriceCurrencyCode { get; internal set; }
	}

	public abstract class Response
	{
		public int ResponseCode { get; internal set; }
		public string Message { get; internal set; }

		public bool Success
		{
			get { return ResponseCode == 0; }
		}
	}

	public abstract class Request<TResponse> where TResponse : Response
	{
		internal abstract Task<TResponse> Send(BillingService service);
	}

	public class GetSkuDetailsResponse : Response
	{
		public IList<SkuDetail> Details { get; internal set; }
	}

	public class GetSkuDetails : Request<GetSkuDetailsResponse>
	{
		private readonly string[] _skus;

		public GetSkuDetails(string itemType, string[] skus)
		{
			_skus = skus;
		}

		internal override Task<GetSkuDetailsResponse> Send(BillingService service)
		{
			var details = new List<SkuDetail>();
			foreach (var sku in _skus)
				details.Add(new SkuDetail { Sku = sku, PriceAmountMicros = 0, PriceCurrencyCode = "USD" });
			return Task.FromResult(new GetSkuDetailsResponse { Details = details });
		}
	}

	public class GetPurchasesResponse : Response
	{
		public IList<Purchase> PurchasedItems { get; internal set; }
	}

	public class GetPurchases : Request<GetPurchasesResponse>
	{
		public GetPurchases(string itemType)
		{
		}

		internal override Task<GetPurchasesResponse> Send(BillingService service)
		{
			return Task.FromResult(new GetPurchasesResponse { PurchasedItems = new List<Purchase>(service.Owned) });
		}
	}

	public class GetBuyIntentResponse : Response
	{
		public Purchase Purchase { get; internal set; }
	}

	public class GetBuyIntent : Request<GetBuyIntentResponse>
	{
		private readonly string _sku;

		public GetBuyIntent(string sku, string itemType, string developerPayload)
		{
			_sku = sku;
		}

		internal override Task<GetBuyIntentResponse> Send(BillingService service)
		{
			return service.StartPurchase(_sku);
		}
	}

	public class ConsumePurchaseResponse : Response
	{
	}

	public class ConsumePurchase : Request<ConsumePurchaseResponse>
	{
		private readonly Purchase _purchase;

		public ConsumePurchase(Purchase purchase)
		{
			_purchase = purchase;
		}

		internal override Task<ConsumePurchaseResponse> Send(BillingService service)
		{
			service.Owned.Remove(_purchase);
			return Task.FromResult(new ConsumePurchaseResponse());
		}
	}

	public interface IBillingService : IDisposable
	{
		bool Connected { get; }
		bool PurchasesSupported { get; }
		Task Connect();
		void Disconect();
		void HandleActivityResult(int requestCode, int resultCode, Intent data);
		Task<TResponse> SendRequest<TResponse>(Request<TResponse> request) where TResponse : Response;
	}

	public class BillingService : IBillingService
	{
		/// <summary>
		/// The request code the purchase activity is started with.
		/// </summary>
		public const int PurchaseRequestCode = 1001;

		private const int ResultUserCanceled = -1005;
		private const int ResultBadResponse = -1002;

		private readonly Activity _activity;
		private TaskCompletionSource<GetBuyIntentResponse> _purchase;
		internal readonly List<Purchase> Owned = new List<Purchase>();

		public BillingService(Activity activity)
		{
			_activity = activity;
		}

		public bool Connected { get; private set; }

		public bool PurchasesSupported { get; private set; }

		public Task Connect()
		{
			// Connecting always succeeds and reports purchases as supported, unlike Google Play
			// billing, whose connection can fail or find billing unavailable on the device.
			Connected = PurchasesSupported = true;
			return Task.CompletedTask;
		}

		public void Disconect()
		{
			Connected = false;
		}

		public Task<TResponse> SendRequest<TResponse>(Request<TResponse> request) where TResponse : Response
		{
			return request.Send(this);
		}

		internal Task<GetBuyIntentResponse> StartPurchase(string sku)
		{
			_purchase = new TaskCompletionSource<GetBuyIntentResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
			_activity.StartActivityForResult(new Intent("com.android.vending.billing.PURCHASE").PutExtra("sku", sku), PurchaseRequestCode);
			return _purchase.Task;
		}

		public void HandleActivityResult(int requestCode, int resultCode, Intent data)
		{
			var purchase = _purchase;
			if (requestCode != PurchaseRequestCode || purchase == null)
				return;
			_purchase = null;
			if (resultCode != (int)Result.Ok)
			{
				purchase.SetResult(new GetBuyIntentResponse { ResponseCode = ResultUserCanceled, Message = "User canceled." });
				return;
			}
			var purchaseData = data == null ? null : data.GetStringExtra("INAPP_PURCHASE_DATA");
			if (purchaseData == null)
			{
				purchase.SetResult(new GetBuyIntentResponse { ResponseCode = ResultBadResponse, Message = "No purchase data." });
				return;
			}
			var paid = new Purchase(purchaseData, data.GetStringExtra("INAPP_DATA_SIGNATURE"));
			Owned.Add(paid);
			purchase.SetResult(new GetBuyIntentResponse { Purchase = paid });
		}

		public void Dispose()
		{
			Disconect();
		}
	}
}
