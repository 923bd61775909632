using AOT;
using System;

public class GAAdMobIntegration
{
#if UNITY_ANDROID && GA_ADMOB_ENABLED
    public static void ListenForImpressions(Action<string> callback)
    {
        GameAnalyticsSDK.Events.GA_AdMob.ListenForImpressions(callback);
    }
#endif
}
