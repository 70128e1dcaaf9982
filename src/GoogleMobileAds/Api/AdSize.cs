namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Banner size, named by IGoogleMobileAdsBannerClient. No banner is shown.
    /// </summary>
    public class AdSize
    {
    }
}
