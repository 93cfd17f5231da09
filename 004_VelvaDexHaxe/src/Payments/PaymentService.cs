/*
 * Runs store purchases one at a time in the background and reports each outcome through the
 * PurchaseFinished event. Purchase queues its work behind a one-slot semaphore. Each run creates a
 * PaymentExecutor that checks payments are allowed, fetches the product, starts the transaction
 * and maps the result to a status. Initialize must come before purchases, and Dispose
 * deinitializes the transaction manager.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using VelvaDex.Haxe.Payments.Exceptions;

namespace VelvaDex.Haxe.Payments
{
	public abstract class PaymentService : IPaymentService, IDisposable, ITransactionLifecycle
	{
		private SemaphoreSlim _semaphore = new SemaphoreSlim(1);

		private readonly ITransactionManager _transactionManager;
		private readonly IProductStore _productStore;

		/// <summary>
		/// Starts with an empty handler, so raising the event needs no null check; handlers are
		/// called from the background purchase task.
		/// </summary>
		public event Action<PaymentStatus, IPaymentTransaction, IProduct> PurchaseFinished = (paymentStatus, transaction, product) => { };

		protected PaymentService(ITransactionManager transactionManager, IProductStore productStore)
		{
			_transactionManager = transactionManager;
			_productStore = productStore;
		}

		public void Initialize()
		{
			_transactionManager.Initialize();
		}

		private void Deinitialize()
		{
			_transactionManager.Deinitialize();
		}

		public void Purchase(string productId)
		{
			// Fire and forget: the call returns at once and the outcome comes back through
			// PurchaseFinished.
			Task.Run(async () =>
			{
				// With one slot, a second Purchase waits until the first finishes, whatever its
				// outcome.
				await _semaphore.WaitAsync().ConfigureAwait(false);
				var paymentExecutor = new PaymentExecutor(this, productId);

				try
				{
					await paymentExecutor.TryPurchaseAsync();
				}
				finally
				{
					_semaphore.Release();
				}
			});
		}


		private void FinishPurchase(PaymentStatus status, IPaymentTransaction transaction, IProduct product)
		{
			PurchaseFinished(status, transaction, product);
		}

		public void GetPendingPurchases(Action<IPaymentTransaction[]> callback)
		{
			_transactionManager.GetPendingTransactions(callback);
		}

		public void Dispose()
		{
			Deinitialize();
		}

		private class PaymentExecutor
		{
			private PaymentStatus _paymentStatus;
			private IProduct _product;
			private IPaymentTransaction _nativeTransaction;
			private PaymentService _service;

			private string _productId;

			public PaymentExecutor(PaymentService service, string productId)
			{
				_productId = productId;
				_service = service;
				_paymentStatus = PaymentStatus.None;
			}

			public async Task TryPurchaseAsync()
			{
				try
				{
					await PurchaseAsync();
					_paymentStatus = PaymentStatus.Completed;
				}
				catch (UserCanceledException)
				{
					_paymentStatus = PaymentStatus.Canceled;
				}
				catch (Exception)
				{
					_paymentStatus = PaymentStatus.Failed;
				}

				// Reached on every outcome: a user cancel gives Canceled and any other exception
				// gives Failed. Product and transaction hold whatever was set before the failure,
				// so both are null after CannotMakePaymentsException.
				_service.FinishPurchase(_paymentStatus, _nativeTransaction, _product);
			}

			private async Task PurchaseAsync()
			{
				if (!_service._transactionManager.CanMakePayments)
				{
					throw new CannotMakePaymentsException();
				}

				_product = await _service._productStore.GetProductAsync(_productId);
			    _nativeTransaction = await _service._transactionManager.StartTransaction(_product);
			}
		}
	}
}
