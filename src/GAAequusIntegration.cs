using AOT;
using System;

public class GAAequusIntegration
{
    public static void ListenForImpressions(Action<string, string> callback)
    {
#if UNITY_ANDROID && GA_AEQUUS_ENABLED
        GameAnalyticsSDK.Events.GA_Aequus.ListenForImpressions(callback);
#endif
    }
}
