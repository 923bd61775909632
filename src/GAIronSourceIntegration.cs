using AOT;
using System;

public class GAIronSourceIntegration
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if (UNITY_ANDROID || UNITY_IOS) && GA_IRONSOURCE_ENABLED
        GameAnalyticsSDK.Events.GA_IronSource.ListenForImpressions(callback);
#endif
    }
}
