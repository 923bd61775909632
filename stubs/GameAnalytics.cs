// A plain stand-in for the GameAnalytics SDK, an analytics service that can't be had here: it sends nothing anywhere.
namespace GameAnalyticsSDK
{
    public class GameAnalytics
    {
        public static bool Initialized { get; private set; }

        public static void Initialize() => Initialized = true;
    }
}
