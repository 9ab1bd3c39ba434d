// A stand-in for Unity Ads, not the ad service: there is no ad network here, so no ad is ever
// ready and none is shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId, bool testMode)
        {
        }

        public static bool IsReady() => false;

        public static void Show()
        {
        }
    }
}
