namespace GoogleMobileAds.Api
{
    /// <summary>
    /// 사용자 성별 식별하기
    /// </summary>
    public enum Gender
	{
        /// <summary>
        /// 알수없음
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 남성
        /// </summary>
        Male,
        /// <summary>
        /// 여성
        /// </summary>
        Female
	}
}
