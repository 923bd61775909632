using System;
using GameAnalyticsSDK;

public class GAFyberIntegration
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if UNITY_IOS && GA_FYBER_ENABLED
        GA_Fyber.ListenForImpressions(callback);
#elif UNITY_ANDROID && GA_FYBER_ENABLED
        GA_Fyber.ListenForImpressions(callback);
#endif
    }
}
