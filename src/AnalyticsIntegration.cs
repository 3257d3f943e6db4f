/*
 * Logs an event name, then sends it as a GameAnalytics design event.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class AnalyticsIntegration
{
    public static void LogEvent(string eventName)
    {
        Debug.Log("ANALYTICS " + eventName);
        GameAnalytics.NewDesignEvent(eventName);
    }
}
