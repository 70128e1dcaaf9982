// Internal interface to the ad event listener.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// One Fire method per ad event; a failed load also passes a message.
    /// </summary>
    internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);

        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
