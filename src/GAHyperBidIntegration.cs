using AOT;
using System;
using UnityEngine;

public class GAHyperBidIntegration : MonoBehaviour
{
    public static void ListenForImpressions(Action<string> callback)
    {
#if (UNITY_ANDROID || UNITY_IOS) && GA_HYPERBID_ENABLED
        GameAnalyticsSDK.Events.GA_HyperBid.ListenForImpressions(callback);
#endif
    }
}
