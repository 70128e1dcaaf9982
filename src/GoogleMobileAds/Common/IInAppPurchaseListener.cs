using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// 인-앱 구매 리스너
    /// 기본 Android 클래스와 인터페이스 하여 결과를 native에 보냄
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Google Mobile Ads에 인-앱 구매 구매 확인
        /// SKU가 유효하면 true
        /// </summary>
        bool FireIsValidPurchase(string sku);

        /// <summary>
        /// 구매 완료 처리
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
    }
}
