/*
 * Defines the in-app purchase contracts. A payment service starts a purchase by product id and
 * reports the outcome through PurchaseFinished, passing a PaymentStatus, the transaction and the
 * product. A transaction manager checks whether payments are possible, lists pending transactions
 * and starts a transaction for a product. A product store resolves a product id to its local price
 * and currency.
 */
using System;
using System.Threading.Tasks;

namespace VelvaDex.Haxe.Payments
{
	/// <summary>
	/// None is the enum's default value.
	/// </summary>
	public enum PaymentStatus
	{
		None,
		Failed,
		InProgress,
		Canceled,
		Completed,
	}

	public interface ITransactionLifecycle
	{
		event Action<PaymentStatus, IPaymentTransaction, IProduct> PurchaseFinished;

		void GetPendingPurchases(Action<IPaymentTransaction[]> callback);
	}

	public interface ITransactionManager
	{
		bool CanMakePayments { get; }

		void GetPendingTransactions(Action<IPaymentTransaction[]> callback);

		Task<IPaymentTransaction> StartTransaction(IProduct product);

		void Initialize();

		void Deinitialize();
	}

	public interface IPaymentTransaction
	{
		string TransactionId { get; }

		string ValidationInfo { get; }

		string Signature { get; }

		void Finish();
	}

	public interface IProduct
	{
		double LocalCurrencyAmount { get; }

		string LocalCurrencyCode { get; }

		string ProductId { get; }
	}

	public interface IProductStore
	{
		Task<IProduct> GetProductAsync(string productId);
	}

	public interface IPaymentService : ITransactionLifecycle
	{
		void Initialize();

		void Purchase(string productId);
	}
}
