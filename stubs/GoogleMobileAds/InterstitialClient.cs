// Stand-in for the ad network's platform client, not the real one: no network and no real ads.
// A load always succeeds, and showing an ad only logs it and reports its events.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private string adUnitId;
        private AdRequest request;
        private bool loaded;
        private IInAppPurchaseListener purchaseListener;
        private string androidPublicKey;

        public InterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            this.request = request;
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // An interstitial shows once: showing uses the loaded ad up.
        public void ShowInterstitial()
        {
            if (!loaded) { return; }
            loaded = false;
            Debug.Log("Showing the interstitial ad for " + adUnitId);
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
        {
            purchaseListener = listener;
            this.androidPublicKey = androidPublicKey;
        }
    }
}
