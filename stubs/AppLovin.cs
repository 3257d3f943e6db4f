// Stand-in for the AppLovin ad SDK: preloading makes an interstitial available, showing one uses it up.
using System;

public static class AppLovin
{
    static bool _preloaded;

    public static void InitializeSdk() => Console.WriteLine("AppLovin: SDK initialized");

    public static void SetSdkKey(string sdkKey) => Console.WriteLine("AppLovin: SDK key " + sdkKey);

    public static void PreloadInterstitial(string zoneId) => _preloaded = true;

    public static bool HasPreloadedInterstitial(string zoneId) => _preloaded;

    public static void ShowInterstitial()
    {
        Console.WriteLine(_preloaded ? "AppLovin: interstitial shown" : "AppLovin: no interstitial preloaded");
        _preloaded = false;
    }
}
