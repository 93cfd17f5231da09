/*
 * Lets C# code implement the Java attribution listener, which reports install conversion data and
 * app-open attribution data as string dictionaries, or an error string when either fails. Each
 * method's Register attribute pairs a Java method name and JNI signature with a connector that
 * Xamarin.Android uses to route Java calls into the C# implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Appsflyer
{
	/// <summary>
	/// The empty signature and the invoker type name let the runtime wrap a Java-side listener
	/// object as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/appsflyer/AppsFlyerConversionListener", "", "Com.Appsflyer.IAppsFlyerConversionListenerInvoker")]
	public interface IAppsFlyerConversionListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The JNI signature (Ljava/util/Map;)V means one java.util.Map argument and a void return;
		/// the map reaches C# as a string dictionary.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpenAttribution", "(Ljava/util/Map;)V", "GetOnAppOpenAttribution_Ljava_util_Map_Handler:Com.Appsflyer.IAppsFlyerConversionListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnAppOpenAttribution (global::System.Collections.Generic.IDictionary<string, string> p0);

		[global::Android.Runtime.Register ("onAttributionFailure", "(Ljava/lang/String;)V", "GetOnAttributionFailure_Ljava_lang_String_Handler:Com.Appsflyer.IAppsFlyerConversionListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnAttributionFailure (string p0);

		[global::Android.Runtime.Register ("onInstallConversionDataLoaded", "(Ljava/util/Map;)V", "GetOnInstallConversionDataLoaded_Ljava_util_Map_Handler:Com.Appsflyer.IAppsFlyerConversionListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnInstallConversionDataLoaded (global::System.Collections.Generic.IDictionary<string, string> p0);

		[global::Android.Runtime.Register ("onInstallConversionFailure", "(Ljava/lang/String;)V", "GetOnInstallConversionFailure_Ljava_lang_String_Handler:Com.Appsflyer.IAppsFlyerConversionListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnInstallConversionFailure (string p0);
	}
}
