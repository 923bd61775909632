using AOT;
using System;

public class GAMopubIntegration
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if UNITY_IOS && GA_MOPUB_ENABLED
        GameAnalyticsSDK.Events.GA_Mopub.ListenForImpressions(callback);
#endif
    }
}
