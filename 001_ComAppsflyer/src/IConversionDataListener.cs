/*
 * Binds the Java ConversionDataListener, which delivers loaded conversion data as a string
 * dictionary or a failure message. It has the same Map and String callback shapes as the install
 * conversion methods of IAppsFlyerConversionListener, but under a separate Java type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Appsflyer
{
	[global::Android.Runtime.Register ("com/appsflyer/ConversionDataListener", "", "Com.Appsflyer.IConversionDataListenerInvoker")]
	public interface IConversionDataListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		[global::Android.Runtime.Register ("onConversionDataLoaded", "(Ljava/util/Map;)V", "GetOnConversionDataLoaded_Ljava_util_Map_Handler:Com.Appsflyer.IConversionDataListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnConversionDataLoaded (global::System.Collections.Generic.IDictionary<string, string> p0);

		[global::Android.Runtime.Register ("onConversionFailure", "(Ljava/lang/String;)V", "GetOnConversionFailure_Ljava_lang_String_Handler:Com.Appsflyer.IConversionDataListenerInvoker, Android.AppsFlyer.v4.3.3")]
		void OnConversionFailure (string p0);
	}
}
