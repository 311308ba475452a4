// Stand-in for the mobile ads plug-in (GoogleMobileAds.Api and its EasyGoogleMobileAds helper), an
// ad service that can't be had here: there is no ad network; showing a prepared interstitial is
// logged and counted.
namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd { }

    public static class EasyGoogleMobileAds
    {
        internal static InterstitialManager manager = new InterstitialManager();

        public static InterstitialManager GetInterstitialManager() { return manager; }
    }

    public class InterstitialManager
    {
        string prepared;

        /// <summary>Interstitials shown since the last Engine.Reset.</summary>
        public int shown { get; private set; }

        public void SetTestDevices(bool testMode, string[] devices) { }

        public void PrepareInterstitial(string adUnitId) { prepared = adUnitId; }

        public void ShowInterstitial()
        {
            if (prepared == null) return;
            UnityEngine.Debug.Log("Interstitial shown: " + prepared);
            shown++;
            prepared = null;
        }
    }
}
