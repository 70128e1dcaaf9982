using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// Selects which wheels are driven: the front pair, the rear pair or all four.
    /// </summary>
    internal enum CarDriveType
    {
        FrontWheelDrive, // 전륜구동
        RearWheelDrive,     // 후륜구동
        FourWheelDrive      // 사륜구동 : 4륜구동
    }
}
