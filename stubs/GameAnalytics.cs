// Stand-in for the GameAnalytics SDK: a design event is written to the console.
using System;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName) => Console.WriteLine("GameAnalytics: design event " + eventName);
    }
}
