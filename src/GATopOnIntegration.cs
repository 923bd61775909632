using AOT;
using System;

public class GATopOnIntegration
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if (UNITY_IOS || UNITY_ANDROID) && GA_TOPON_ENABLED
        GameAnalyticsSDK.Events.GA_TopOn.ListenForImpressions(callback);
#endif
    }
}
