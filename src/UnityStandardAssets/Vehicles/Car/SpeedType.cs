using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// Chooses the unit for speed values; declaration order gives MPH 0 and KPH 1.
    /// </summary>
    internal enum SpeedType
    {
        MPH,    // MPH : Miles Per Hour. 영국식 속도단위 = 1.60934(kmph)
        KPH     // KPH : Kilometer Per Hour. 미터법식 속도단위
    }
}
