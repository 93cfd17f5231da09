/*
 * Binds the Java listener that reports the result of an in-app purchase validation: a success
 * callback with no data and a failure callback that carries a message string.
 */
using System;
using Android.Runtime;

namespace Com.Appsflyer
{
	[global::Android.Runtime.Register ("com/appsflyer/AppsFlyerInAppPurchaseValidatorListener", "", "Com.Appsflyer.IAppsFlyerInAppPurchaseValidatorListenerInvoker")]
	public interface IAppsFlyerInAppPurchaseValidatorListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The ()V signature marks a callback with no arguments and no return value.
		/// </summary>
		[global::Android.Runtime.Register ("onValidateInApp", "()V", "GetOnValidateInAppHandler:Com.Appsflyer.IAppsFlyerInAppPurchaseValidatorListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnValidateInApp ();

		[global::Android.Runtime.Register ("onValidateInAppFailure", "(Ljava/lang/String;)V", "GetOnValidateInAppFailure_Ljava_lang_String_Handler:Com.Appsflyer.IAppsFlyerInAppPurchaseValidatorListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnValidateInAppFailure (string p0);
	}
}
