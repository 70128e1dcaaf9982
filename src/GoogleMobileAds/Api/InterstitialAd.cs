/*
 * Wraps a platform interstitial client for one ad unit. The constructor creates the client with
 * this object as its listener and creates the ad. LoadAd, IsLoaded, Show and Destroy then pass
 * straight through to the client. The client reports progress by calling the IAdListener methods,
 * which raise the matching public events. Because those methods are implemented explicitly, they
 * can only be reached through an IAdListener reference.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad for one ad unit. The platform client does the work and reports each ad
    /// event back through IAdListener, which raises the matching event.
    /// </summary>
    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            // The client is handed this object so it can report every later ad event back through
            // IAdListener.
            client = new InterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        public void Destroy()
        {
            client.DestroyInterstitial();
        }

        void IAdListener.FireAdLoaded()
        {
            // An event with no subscribers is null, and invoking it would throw
            // NullReferenceException, so unhandled events are skipped.
            if (AdLoaded != null) { AdLoaded(this, EventArgs.Empty); }
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            // The client passes only a message string, which is wrapped in AdFailedToLoadEventArgs
            // for handlers.
            if (AdFailedToLoad != null) { AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message }); }
        }

        void IAdListener.FireAdOpened()
        {
            if (AdOpened != null) { AdOpened(this, EventArgs.Empty); }
        }

        void IAdListener.FireAdClosing()
        {
            if (AdClosing != null) { AdClosing(this, EventArgs.Empty); }
        }

        void IAdListener.FireAdClosed()
        {
            if (AdClosed != null) { AdClosed(this, EventArgs.Empty); }
        }

        void IAdListener.FireAdLeftApplication()
        {
            if (AdLeftApplication != null) { AdLeftApplication(this, EventArgs.Empty); }
        }
    }
}
