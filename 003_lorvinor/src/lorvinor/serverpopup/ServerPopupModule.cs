/*
 * Registers popup controllers with an Autofac container builder so callers can resolve them by
 * concrete type or by a string key. Autofac calls Load when the module is added to a builder, and
 * Load hands that builder to configureInjections, which adds every registration in one pass.
 * Level-up and in-app popup controllers are registered under their own types. League-end variants,
 * server-driven dynamic popups and in-app actions are registered under string names against a
 * shared service type (LeagueEndPopupController, DynamicPopupController, InAppActionController),
 * so the key chooses the implementation. ServerPopupMapping and ServerPopupController are single
 * shared instances. The others are built anew on each resolve and marked ExternallyOwned, so the
 * container does not dispose them.
 */
using haxe.lang;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.leagueend;
using lorvinor.serverpopup;
using lorvinor.serverpopup.inapp;

namespace lorvinor.serverpopup {
	/// <summary>
	/// An Autofac module. Passing an instance to the builder's RegisterModule makes Autofac call
	/// Load once with that builder. The registrations are only part of a container built from that
	/// same builder.
	/// </summary>
	public class ServerPopupModule : global::Autofac.Module {
		
		public ServerPopupModule() : base() {
		}
		
		/// <summary>
		/// Autofac's entry point. It only forwards to configureInjections, which is public and
		/// virtual, so a subclass can replace or extend the registration set without overriding
		/// Load.
		/// </summary>
		protected override void Load(global::Autofac.ContainerBuilder builder) {
			this.configureInjections(builder);
		}
		
		/// <summary>
		/// Each line casts RegisterType's result to the registration-builder interface it already
		/// has, then adds a lifetime and, where needed, a name. With Named(key, service), Autofac
		/// exposes the component only as that named service and drops its default
		/// self-registration. For example, LeagueEndDemotedPopupController is reached with the key
		/// "DEMOTED" and the service LeagueEndPopupController, and not through its own type. Keys
		/// must match the caller's string exactly, including case and spaces, as in "Payment page"
		/// or "Like out Facebook page". If two components share a key and service, Autofac's
		/// default is to return the one registered last.
		/// </summary>
		public virtual void configureInjections(global::Autofac.ContainerBuilder builder) {
			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.LevelUpPopupController))) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndStayingPopupController))).Named("STAYING", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndStayingWithPrizePopupController))).Named("STAYING_WITH_PRIZE", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndStayingLowestPopupController))).Named("STAYING_LOWEST", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPromotedPopupController))).Named("PROMOTED", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndFtuePromotedPopupController))).Named("FTUE_PROMOTED", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndDemotedPopupController))).Named("DEMOTED", typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.controllers.popup.InAppPopupController))) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.ServerPopupMapping))) ).SingleInstance();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.ServerPopupController))) ).SingleInstance();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.LeagueEndController))).Named("LEAGUE_END_POPUP", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.DelayedPurchaseCompleteController))).Named("DELAYED_PURCHASE_COMPLETE", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.MyNameServerController))).Named("MY_NAME_POPUP", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.InviteFriendsServerController))).Named("INVITE_FRIENDS_POPUP_NAME", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.ClaimRewardServerController))).Named("CLAIM_REWARD_POPUP_NAME", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.InAppController))).Named("IN_APP_POPUP", typeof(global::lorvinor.controllers.popup.DynamicPopupController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.PaymentPageInAppController))).Named("Payment page", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.InviteFriendsInAppController))).Named("Invite friends", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.PlayNowInAppController))).Named("Play now", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.OpenUrlInAppController))).Named("Open URL", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.OpenFacebookAppPageInAppController))).Named("Like out Facebook page", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.PurchaseItemInAppController))).Named("Purchase item", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.inapp.RateUsInAppController))).Named("Rate us", typeof(global::lorvinor.serverpopup.inapp.InAppActionController)) ).ExternallyOwned();

			((global::Autofac.Builder.IRegistrationBuilder<object,global::Autofac.Builder.ConcreteReflectionActivatorData,global::Autofac.Builder.SingleRegistrationStyle>) (global::Autofac.RegistrationExtensions.RegisterType(builder, typeof(global::lorvinor.serverpopup.LevelUpController))) ).ExternallyOwned();
		}
		
	}
}
