// Cross-platform banner view rendering interface for GoogleMobileAds


using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Takes the ad unit id, an AdSize, and one of the six AdPosition values that places the
        /// banner on screen.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
