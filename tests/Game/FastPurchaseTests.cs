using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.fastpurchase;
using lorvinor.controllers.purchase;
using lorvinor.data.constants;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.presenters.popup.fastpurchase;
using lorvinor.purchase;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using sm.shared;
using sm.shared.common.model;
using VelvaDex.Haxe.Payments;

namespace Tests.Game
{
	[Collection("Game thread")]
	public class FastPurchaseTests : IDisposable
	{
		readonly Evtero.IThreadEnvironment _gameThread = evtero.ext.TaskUtils.syncContext;

		public void Dispose() => evtero.ext.TaskUtils.initialize(_gameThread);

		/// <summary>Billing that pays for whatever product is asked for.</summary>
		class PaidBilling : ITransactionManager, IProductStore, IProduct, IPaymentTransaction
		{
			public string Bought;
			public bool CanMakePayments => true;
			public void GetPendingTransactions(Action<IPaymentTransaction[]> callback) => callback(new IPaymentTransaction[0]);
			public Task<IPaymentTransaction> StartTransaction(IProduct product) { Bought = product.ProductId; return Task.FromResult<IPaymentTransaction>(this); }
			public void Initialize() { }
			public void Deinitialize() { }
			public Task<IProduct> GetProductAsync(string productId) { ProductId = productId; return Task.FromResult<IProduct>(this); }
			public double LocalCurrencyAmount => 4.99;
			public string LocalCurrencyCode => "USD";
			public string ProductId { get; set; }
			public string TransactionId => "GPA.2";
			public string ValidationInfo => "{\"productId\":\"" + ProductId + "\"}";
			public string Signature => "c2lnbmVk";
			public void Finish() { }
		}

		class Payments : PaymentService
		{
			public Payments(PaidBilling billing) : base(billing, billing) { }
		}

		/// <summary>The fast-purchase popup without its scene: it keeps the item it offers.</summary>
		class Offer : FastPurhasePopup
		{
			Offer() : base(null, null, null, null) { }
			public override void setupItem(StoreItemDTO item) { _item = item; }
		}

		class NoPopupScenes : UIFactory
		{
			public NoPopupScenes() : base(null, null) { }
			public override T createAndInitialize<T>(System.Type type) => (T)RuntimeHelpers.GetUninitializedObject(type == typeof(FastPurhasePopup) ? typeof(Offer) : type);
		}

		/// <summary>The view context: each popup shown waits until the test ends it.</summary>
		class Popups : sydenor.common.ui.IViewContext
		{
			public readonly List<object> Shown = new List<object>();
			readonly List<object> ends = new List<object>();

			public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior)
			{
				var end = new hxasync.TaskCompletionSource<core.OperationResult<T>>((hxasync.cancellation.CancellationTokenSource)null);
				lock (Shown) { Shown.Add(popup); ends.Add(end); }
				return end.task;
			}

			public void End<T>(int index, haxe.lang.Null<T> value) =>
				((hxasync.TaskCompletionSource<core.OperationResult<T>>)ends[index]).setResult(new core.OperationResult<T>(value));

			public Evtero.Scene.V3.ContainerNode get_view() => null;
			public void Dispose() { }
		}

		static StoreItemDTO Item(string productId, double chips, double price) => new StoreItemDTO { ProductId = productId, chipsAmout = chips, Price = price };

		/// <summary>The flow as a table starts it (the factory's FastPurchaseFlowController for a buy-in), with the store's items preloaded.</summary>
		static FastPurchaseFlowController Flow(PaidBilling billing, AnsweringRequests server, IBalance balance, lorvinor.events.EventDispatcher events, Popups popups, double targetAmount)
		{
			evtero.ext.TaskUtils.initialize(new StoreTests.GameThread());
			var user = new UserDataProvider { userId = 1001 };
			var items = new FastPurchaseItemsProvider();
			items.setupFastPurchaseItems(new global::Array<object>(new object[] { Item("chips_10000", 10000, 0.99), Item("chips_200000", 200000, 9.99), Item("chips_50000", 50000, 4.99) }));
			var builder = new ContainerBuilder();
			builder.RegisterType(typeof(ControllerFactory)).AsSelf().InstancePerLifetimeScope();
			foreach (var type in new System.Type[] { typeof(FastPurchaseFlowController), typeof(FastPurhasePopupController), typeof(PurchaseItemController), typeof(VerifyPurchaseController), typeof(PurchaseSuccessfulPopupController) })
				builder.RegisterType(type).ExternallyOwned();
			builder.RegisterType(typeof(CsPurchaseManager)).As(typeof(IPurchaseManager)).ExternallyOwned();
			builder.RegisterInstance<PaymentService>(new Payments(billing));
			builder.RegisterInstance(new PaymentServerCommunicator(server, new lorvinor.events.EventDispatcher(), null, new StoreRequestFactory(user, new AppDataProvider(), new CsUriProvider())));
			builder.RegisterInstance(user);
			builder.RegisterInstance<lorvinor.presenters.SpinnerOverlayFactory>(new NoSpinners());
			builder.RegisterInstance(balance);
			builder.RegisterInstance(items);
			builder.RegisterInstance(new ABTestProvider());
			builder.RegisterInstance(events);
			builder.RegisterInstance<UIFactory>(new NoPopupScenes());
			builder.RegisterInstance<Evtero.Game>((Evtero.Game)RuntimeHelpers.GetUninitializedObject(typeof(Tests.Scenes.SceneGame))).ExternallyOwned();
			var flow = builder.Build().Resolve<ControllerFactory>().createEx<FastPurchaseFlowController>(typeof(FastPurchaseFlowController), null).withContext(popups).build();
			flow.screen = new haxe.lang.Null<int>(24, true);
			flow.targetAmount = targetAmount;
			flow.start();
			return flow;
		}

		static Heard Listen(lorvinor.events.EventDispatcher events, string name)
		{
			var heard = new Heard();
			events.addListener(name, heard);
			return heard;
		}

		[Fact]
		public void BuyInOffersTheItemThatCoversItAndBuysItWhenTaken()
		{
			var billing = new PaidBilling();
			var server = new AnsweringRequests { Body = @"{ ""VerifyPurchaseResult"": { ""Success"": true, ""TotalChips"": 55000, ""AddedChips"": 50000 } }" };
			var balance = new Balance();
			balance.setRealBalance(5000);
			var events = new lorvinor.events.EventDispatcher();
			var presented = Listen(events, "ANALYTICS_FAST_PURCHASE_SHOWN");
			var shown = Listen(events, "FAST_PURCHASE_POPUP_SHOWED");
			var completed = Listen(events, "ANALYTICS_FAST_PURCHASE_SUCESSFULL");
			var popups = new Popups();

			// 5,000 chips and a 40,000 buy-in: the 50,000 item is the smallest that covers it.
			var flow = Flow(billing, server, balance, events, popups, 40000);

			var offer = Assert.IsType<Offer>(Assert.Single(popups.Shown));
			Assert.Equal("chips_50000", offer._item.ProductId);
			Assert.Single(shown.values);
			Assert.Equal(4.99, presented.value);

			popups.End(0, new haxe.lang.Null<string>("chips_50000", true));
			Assert.True(SpinWait.SpinUntil(() => popups.Shown.Count == 2, 10000));
			popups.End(1, new haxe.lang.Null<global::Unit>(null, true));

			Assert.True(SpinWait.SpinUntil(() => flow.get_result().get_isCompleted(), 10000));
			Assert.Same(PurchaseResultType.Success, flow.get_result().get_result().value.type);
			Assert.Equal("chips_50000", billing.Bought);
			Assert.Equal(PFWebConstants.API_VERIFY_PURCHASE, Assert.Single(server.Sent).apiMethod);
			Assert.Equal(55000, balance.get_realBalance());
			Assert.Equal(4.99, completed.value);
		}

		[Fact]
		public void ClosedPopupBuysNothing()
		{
			var billing = new PaidBilling();
			var server = new AnsweringRequests();
			var events = new lorvinor.events.EventDispatcher();
			var hidden = Listen(events, "FAST_PURCHASE_POPUP_HIDDEN");
			var popups = new Popups();
			var flow = Flow(billing, server, new Balance(), events, popups, 10000);

			popups.End(0, default(haxe.lang.Null<string>));

			Assert.Same(PurchaseResultType.Error, flow.get_result().get_result().value.type);
			Assert.Single(hidden.values);
			Assert.Null(billing.Bought);
			Assert.Empty(server.Sent);
		}
	}
}
