namespace GoogleMobileAds.Api
{
    /// <summary>
    /// 인-앱 구매 핸들러 구현
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Google Ad 객체에게 인-앱 구매 핸들러 알림
        /// SKU가 유효하면 true 반환
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// 구매 완료 처리
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
    }
}
