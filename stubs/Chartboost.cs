// Stand-in for the Chartboost ad SDK: caching makes an interstitial available, showing one uses it up.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> _cached = new HashSet<CBLocation>();

        public static void CreateWithAppId(string appId, string appSignature) => Console.WriteLine("Chartboost: created for " + appId);

        /// <summary>
        /// Caching succeeds at once here; the real SDK fetches the ad over the network and can
        /// fail.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) => _cached.Add(location);

        public static bool hasInterstitial(CBLocation location) => _cached.Contains(location);

        public static void showInterstitial(CBLocation location) =>
            Console.WriteLine(_cached.Remove(location) ? "Chartboost: interstitial shown" : "Chartboost: no interstitial cached");
    }
}
