/*
 * Runs one in-app chip purchase end to end and checks its outcome. Buy wires the purchase
 * controllers in an Autofac container with billing that always pays, a request manager that
 * answers each request at once, and a game thread that runs handed-over work inline. It then
 * starts PurchaseItemController and spins until the result completes. The tests check the purchase
 * result, the balance, whether the store transaction was finished, and the verify request the
 * server received. Each test replaces the process-wide game thread and puts the old one back on
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.controllers.purchase;
using lorvinor.data.constants;
using lorvinor.data.providers;
using lorvinor.presenters;
using lorvinor.purchase;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using sm.shared;
using sm.shared.common.model;
using VelvaDex.Haxe.Payments;

namespace Tests.Game
{
	/// <summary>The game's server as its request manager reaches it: each request is kept and answered at once.</summary>
	class AnsweringRequests : RequestManager
	{
		/// <summary>
		/// Every request passed to performRequest, in call order; a verified purchase is expected
		/// to add exactly one.
		/// </summary>
		public readonly List<PFRequestMessage> Sent = new List<PFRequestMessage>();
		/// <summary>
		/// Any value other than 200 makes performRequest report an error instead of success.
		/// </summary>
		public int Status = 200;
		public string Body = "";

		public AnsweringRequests() : base(new lorvinor.events.EventDispatcher(), null, null) { }

		public override void performRequest(PFRequestMessage request, PFResponseListener listener)
		{
			Sent.Add(request);
			var response = new PFResponseMessage { statusCode = Status, content = Body, requestMessage = request };
			// The listener is signalled before performRequest returns, so the caller gets the
			// answer on the same thread and within the same call.
			if (Status == 200) listener.onComplete.emit(response); else listener.onError.emit(response);
		}
	}

	/// <summary>Stand-ins for what needs a scene: the spinner and the view context.</summary>
	class NoSpinner : SpinnerOverlay
	{
		/// <summary>
		/// Never runs: NoSpinners makes instances without calling any constructor, so this base
		/// call with null arguments is never made.
		/// </summary>
		NoSpinner() : base(null, null, null) { }
		public override void addTo(Evtero.Scene.V3.ContainerNode parent) { }
		public override void removeFrom(Evtero.Scene.V3.ContainerNode parent) { }
	}

	class NoSpinners : SpinnerOverlayFactory
	{
		public NoSpinners() : base(null, null, null) { }
		/// <summary>
		/// GetUninitializedObject builds a NoSpinner with all fields null and no constructor run,
		/// which keeps the private constructor unreachable; addTo and removeFrom do nothing, so no
		/// scene node is touched.
		/// </summary>
		public override SpinnerOverlay get_spinner() => (SpinnerOverlay)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(NoSpinner));
	}

	class NoViews : sydenor.common.ui.IViewContext
	{
		public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior)
			=> throw new InvalidOperationException("no scenes here");
		public Evtero.Scene.V3.ContainerNode get_view() => null;
		public void Dispose() { }
	}

	class Analytics : VelvaDex.Haxe.Analytics.IAnalyticsService
	{
		public readonly List<string> Events = new List<string>();
		/// <summary>
		/// Events are added under a lock on the list, so calls from several threads don't
		/// interleave inside List.Add.
		/// </summary>
		public void TrackUserInteractionEvent(string eventName, Dictionary<string, string> attributes, long customerValueIncrease = 0) { lock (Events) Events.Add(eventName); }
		public void TrackUserInteractionEvent(string eventName) { lock (Events) Events.Add(eventName); }
		public void TrackPurchaseEvent(double cost, string currency) { }
		public void TrackPurchaseEvent(string eventName, double cost, string currency) { }
		public void TrackKeyPerformanceEvent(string eventName, int count) { }
	}

	// In turn with FastPurchaseTests: each test sets the game thread and puts back the one it found.
	[Collection("Game thread")]
	public class StoreTests : IDisposable
	{
		/// <summary>
		/// Captured when xUnit constructs the class, which it does once per test, before Buy
		/// replaces the game thread.
		/// </summary>
		readonly Evtero.IThreadEnvironment _gameThread = evtero.ext.TaskUtils.syncContext;

		/// <summary>
		/// xUnit disposes the instance after each test, so the captured game thread is restored and
		/// later tests don't inherit GameThread.
		/// </summary>
		public void Dispose() => evtero.ext.TaskUtils.initialize(_gameThread);

		/// <summary>The store's billing: every product is there and the purchase is paid with a signed receipt.</summary>
		class PaidBilling : ITransactionManager, IProductStore, IProduct, IPaymentTransaction
		{
			/// <summary>
			/// Set only by Finish; the tests expect it true after a verified purchase and false
			/// when the server refuses one.
			/// </summary>
			public bool Finished;
			public bool CanMakePayments => true;
			public void GetPendingTransactions(Action<IPaymentTransaction[]> callback) => callback(new IPaymentTransaction[0]);
			/// <summary>
			/// The same object serves as store, product and transaction, so the ids, receipt and
			/// signature the server sees all come from this class.
			/// </summary>
			public Task<IPaymentTransaction> StartTransaction(IProduct product) => Task.FromResult<IPaymentTransaction>(this);
			public void Initialize() { }
			public void Deinitialize() { }
			public Task<IProduct> GetProductAsync(string productId) => Task.FromResult<IProduct>(this);
			public double LocalCurrencyAmount => 4.99;
			public string LocalCurrencyCode => "USD";
			public string ProductId => "chips_15000";
			public string TransactionId => "GPA.1";
			public string ValidationInfo => "{\"orderId\":\"GPA.1\",\"productId\":\"chips_15000\"}";
			public string Signature => "c2lnbmVk";
			public void Finish() { Finished = true; }
		}

		/// <summary>The game thread the purchase's answer is handed to: here it runs at once.</summary>
		internal class GameThread : Evtero.IThreadEnvironment
		{
			public int ManagedThreadId => Environment.CurrentManagedThreadId;
			public SynchronizationContext SynchronizationContext => null;
			public TaskScheduler TaskScheduler => TaskScheduler.Default;
			public void AssignThread() { }
			/// <summary>
			/// Marshal and both MarshalAsync overloads run the action inline on the calling thread,
			/// so work handed to the game thread is done before the call returns.
			/// </summary>
			public void Marshal(Action action) => action();
			public void MarshalAsync(Action action) => action();
			public void MarshalAsync<T>(Action<T> action, T state) => action(state);
		}

		class Payments : PaymentService
		{
			/// <summary>
			/// One PaidBilling fills both base constructor parameters.
			/// </summary>
			public Payments(PaidBilling billing) : base(billing, billing) { }
		}

		/// <summary>Buys a product as a fast purchase does (PurchaseItemController from the controller factory) and waits for its end.</summary>
		static PurchaseResult Buy(PaidBilling billing, AnsweringRequests server, IBalance balance)
		{
			// Replaces the process-wide game thread for this test; Dispose puts the old one back.
			evtero.ext.TaskUtils.initialize(new GameThread());
			var user = new UserDataProvider { userId = 1001 };
			var builder = new ContainerBuilder();
			// One ControllerFactory per lifetime scope; the controllers and the purchase manager
			// are ExternallyOwned, so Autofac doesn't dispose them when a scope ends.
			builder.RegisterType(typeof(ControllerFactory)).AsSelf().InstancePerLifetimeScope();
			builder.RegisterType(typeof(PurchaseItemController)).ExternallyOwned();
			builder.RegisterType(typeof(VerifyPurchaseController)).ExternallyOwned();
			builder.RegisterType(typeof(CsPurchaseManager)).As(typeof(IPurchaseManager)).ExternallyOwned();
			builder.RegisterInstance<PaymentService>(new Payments(billing));
			// The communicator sends through the given AnsweringRequests, so the verify request
			// lands in server.Sent.
			builder.RegisterInstance(new PaymentServerCommunicator(server, new lorvinor.events.EventDispatcher(), null, new StoreRequestFactory(user, new AppDataProvider(), new CsUriProvider())));
			builder.RegisterInstance(user);
			builder.RegisterInstance<SpinnerOverlayFactory>(new NoSpinners());
			builder.RegisterInstance(balance);
			var factory = builder.Build().Resolve<ControllerFactory>();

			// withContext is given NoViews before build, so the controller works with a view
			// context that has no scene.
			var purchase = factory.createEx<PurchaseItemController>(typeof(PurchaseItemController), null).withContext(new NoViews()).build();
			purchase.productId = "chips_15000";
			// Screen 24, with the flag true so the nullable holds a value; the first test reads 24
			// back from the request body's screen field.
			purchase.screen = new haxe.lang.Null<int>(24, true);
			purchase.start();
			// Waits up to 10 000 ms for the result to complete; a timeout fails the assertion here
			// instead of hanging the test.
			Assert.True(SpinWait.SpinUntil(() => purchase.get_result().get_isCompleted(), 10000));
			return purchase.get_result().get_result().value;
		}

		[Fact]
		public void PaidPurchaseIsVerifiedByTheServerAndBringsItsChips()
		{
			var billing = new PaidBilling();
			// The server answers 200 with Success true, TotalChips 25000 and AddedChips 15000.
			var server = new AnsweringRequests { Body = @"{ ""VerifyPurchaseResult"": { ""Success"": true, ""TotalChips"": 25000, ""AddedChips"": 15000 } }" };
			var balance = new Balance();

			var result = Buy(billing, server, balance);

			Assert.Same(PurchaseResultType.Success, result.type);
			Assert.Equal(15000, result.data.addedChips);
			// The balance ends at 25000, the TotalChips value, not at the 15000 that were added.
			Assert.Equal(25000, balance.get_realBalance());
			Assert.True(billing.Finished);
			var request = Assert.Single(server.Sent);
			Assert.Equal(PFWebConstants.API_VERIFY_PURCHASE, request.apiMethod);
			// The request data is a JSON string; it is parsed so that each field can be checked by
			// name.
			var body = haxe.format.JsonParser.parse(haxe.lang.Runtime.toString(request.data));
			// The receipt goes out unchanged as the data field, with the signature and the screen
			// set in Buy beside it.
			Assert.Equal(billing.ValidationInfo, haxe.lang.Runtime.getField(body, "data", false));
			Assert.Equal("c2lnbmVk", haxe.lang.Runtime.getField(body, "signature", false));
			Assert.Equal(24, haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(body, "screen", false)));
		}

		[Fact]
		public void PurchaseTheServerDidNotAcceptEndsUnpaidAndStaysPending()
		{
			var billing = new PaidBilling();
			// A 200 answer whose Success is false: the HTTP call succeeds, but the purchase is
			// refused.
			var server = new AnsweringRequests { Body = @"{ ""VerifyPurchaseResult"": { ""Success"": false, ""TotalChips"": 10000, ""AddedChips"": 0 } }" };
			var balance = new Balance();
			balance.setRealBalance(10000);

			var result = Buy(billing, server, balance);

			Assert.Same(PurchaseResultType.Error, result.type);
			// Finish is not called, so the store transaction is left unfinished.
			Assert.False(billing.Finished);
			Assert.Equal(10000, balance.get_realBalance());
		}
	}
}
