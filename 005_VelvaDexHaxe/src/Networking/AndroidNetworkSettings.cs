using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Java.Lang;
using JavaSystem = Java.Lang.JavaSystem;

namespace VelvaDex.Haxe.Networking
{
  /// <summary>
  /// Reads the device's HTTP proxy host and port once, when the singleton is created, and exposes
  /// them as a web proxy. The value is not read again afterwards. Below SDK level 14 it reads them
  /// with the Android Proxy helpers; otherwise it reads the Java system properties.
  /// </summary>
  public class AndroidNetworkSettings : NetworkSettings
  {
    private string _proxyHost;
    private int _proxyPort;
    private readonly bool _isProxyEnabled;
    private readonly Context _applicationContext;

    /// <summary>
    /// Marks a missing or unparsable port; IsProxyEnabled treats it as "no proxy".
    /// </summary>
    private const int NoPort = -1;

    private AndroidNetworkSettings(Activity activity)
    {
      _applicationContext = activity.ApplicationContext;
      InitializeProxySettings();
    }

    private void InitializeProxySettings()
    {
      if ((int)Build.VERSION.SdkInt < 14)
      {
        _proxyHost = Proxy.GetHost(_applicationContext);
        _proxyPort = Proxy.GetPort(_applicationContext);
      }
      else
      {
        _proxyHost = JavaSystem.GetProperty("http.proxyHost");
        _proxyPort = GetProxyPortFromJavaSystem();
      }
    }

    private int GetProxyPortFromJavaSystem()
    {
      // Since API level 8 (Android 2.2) use System.getProperty() to get the Proxy
      // settings from Dalvik VM.

      string proxyPortString = JavaSystem.GetProperty("http.proxyPort");
      // For example, "8080" yields 8080, while a null, empty or non-numeric value such as "abc"
      // yields NoPort.
      if (string.IsNullOrEmpty(proxyPortString))
        return NoPort;
      int proxyPort;
      if (!int.TryParse(proxyPortString, out proxyPort))
        return NoPort;
      return proxyPort;
    }

    public static void Initialize(Activity activity)
    {
      // Creates the instance only on the first call; later calls ignore their activity.
      if (Instance == null)
        Instance = new AndroidNetworkSettings(activity);
    }

    public override void UpdateProxyFromRemoteServer(Action callback)
    {
      // Makes no remote request and calls the callback at once, on the caller's thread.
      callback();
    }

    public override bool IsProxyEnabled
    {
      get
      {
        return !string.IsNullOrEmpty(_proxyHost) && _proxyPort != NoPort;
      }
    }

    public override System.Net.IWebProxy GetProxy()
    {
      if (!IsProxyEnabled)
        throw new System.InvalidOperationException("Proxy is not enabled. Check if proxy is enabled first with IsProxyEnabled property.");
      // Call this only after checking IsProxyEnabled; otherwise it throws
      // InvalidOperationException.
      return new System.Net.WebProxy(_proxyHost, _proxyPort);
    }
  }
}
