using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // AdMob 배너 위치 지정
    // 위쪽 / 아래쪽 / 위쪽왼쪽 / 위쪽오른쪽 / 아래쪽왼쪽 / 아래쪽오른쪽
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit and count up from zero in this order.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    }
}
