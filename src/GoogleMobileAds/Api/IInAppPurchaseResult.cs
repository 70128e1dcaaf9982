namespace GoogleMobileAds.Api
{
    /// <summary>
    /// 인-앱 구매 결과 인터페이스 타입
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// 구매 완료하기
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// 인-앱 상품 ID 구하기
        /// </summary>
        string ProductId { get; }
    }
}
