/*
 * Binds the Java ReferrerListener, so C# code learns either that referrer data was received, as a
 * string dictionary, or that none was found.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Appsflyer
{
	[global::Android.Runtime.Register ("com/appsflyer/ReferrerListener", "", "Com.Appsflyer.IReferrerListenerInvoker")]
	public interface IReferrerListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Matching its ()V signature, the not-found callback takes no arguments, so it carries no
		/// reason.
		/// </summary>
		[global::Android.Runtime.Register ("onReferrerNotFound", "()V", "GetOnReferrerNotFoundHandler:Com.Appsflyer.IReferrerListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnReferrerNotFound ();

		[global::Android.Runtime.Register ("onReferrerReceived", "(Ljava/util/Map;)V", "GetOnReferrerReceived_Ljava_util_Map_Handler:Com.Appsflyer.IReferrerListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnReferrerReceived (global::System.Collections.Generic.IDictionary<string, string> p0);
	}
}
