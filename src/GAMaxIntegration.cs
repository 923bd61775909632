using AOT;
using System;

public class GAMaxIntegration
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if (UNITY_ANDROID || UNITY_IOS) && GA_MAX_ENABLED
        GameAnalyticsSDK.Events.GA_Max.ListenForImpressions(callback);
#endif
    }
}
