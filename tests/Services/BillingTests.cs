/*
 * Drives purchases through the Android billing classes on test activities. A purchase the test
 * never answers ends Canceled. One answered with purchase data yields a transaction, and when left
 * unconsumed it shows up as a pending purchase. Asking for a product before the store is
 * initialized throws.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using VelvaDex.Haxe.Payments;
using VelvaDex.Haxe.Payments.Exceptions;
using Xunit;

namespace Tests.Services
{
	[Collection("Android host")]
	public class BillingTests
	{
		[Fact]
		public async Task Purchase_IsAnsweredUnpaid()
		{
			var activity = new LifecycleActivity();
			var service = new AndroidPaymentService(new BillingServiceFacade(activity, activity));
			service.Initialize();
			var finished = new TaskCompletionSource<PaymentStatus>();
			service.PurchaseFinished += (status, transaction, product) => finished.TrySetResult(status);

			service.Purchase("chips_100");
			// Pumps the main looper every 10 ms, up to 500 times (about 5 seconds), until
			// PurchaseFinished fires.
			for (var i = 0; i < 500 && !finished.Task.IsCompleted; i++)
			{
				Looper.MainLooper.RunPending();
				await Task.Delay(10);
			}

			Assert.Equal(PaymentStatus.Canceled, await finished.Task);
		}

		[Fact]
		public async Task Purchase_PaidByTheStore_GivesATransactionToVerify()
		{
			var activity = new AnsweringActivity();
			var facade = new BillingServiceFacade(activity, activity);
			var manager = new AndroidTransactionManager(facade);
			manager.Initialize();
			var product = await new AndroidProductStore(facade).GetProductAsync("chips_100");

			// The returned task completes only after the answer below is delivered.
			var transaction = manager.StartTransaction(product);
			// The answer carries the purchase JSON and signature extras, and orderId becomes the
			// TransactionId.
			activity.Answer(Result.Ok, new Intent().PutExtra("INAPP_PURCHASE_DATA", "{\"orderId\":\"GPA.1\",\"productId\":\"chips_100\"}").PutExtra("INAPP_DATA_SIGNATURE", "sig"));

			var paid = await transaction;
			Assert.Equal("GPA.1", paid.TransactionId);
			Assert.Equal("sig", paid.Signature);
			Assert.Equal("chips_100", product.ProductId);
		}

		[Fact]
		public async Task Purchase_PaidAndNotConsumed_IsPending()
		{
			var activity = new AnsweringActivity();
			var service = new AndroidPaymentService(new BillingServiceFacade(activity, activity));
			service.Initialize();

			service.Purchase("chips_100");
			// The purchase is paid but never consumed, so it is still reported as pending.
			activity.Answer(Result.Ok, new Intent().PutExtra("INAPP_PURCHASE_DATA", "{\"orderId\":\"GPA.2\",\"productId\":\"chips_100\"}").PutExtra("INAPP_DATA_SIGNATURE", "sig"));

			var pending = new TaskCompletionSource<IPaymentTransaction[]>();
			service.GetPendingPurchases(transactions => pending.TrySetResult(transactions));
			Assert.Equal("GPA.2", Assert.Single(await pending.Task).TransactionId);
		}

		[Fact]
		public async Task ProductRequest_BeforeTheStoreIsConnected_Fails()
		{
			var activity = new LifecycleActivity();
			var facade = new BillingServiceFacade(activity, activity);

			// Initialize is never called on this facade, and the product request is expected to
			// throw.
			await Assert.ThrowsAsync<ProductRequestException>(() => facade.GetProduct("chips_100"));
		}
	}
}
