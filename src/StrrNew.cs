using UnityEngine;

/// <summary>
/// Steering wheel. gamecar reads tmp2 as the wheel angle in degrees.
/// </summary>
public class StrrNew : MonoBehaviour {

	public static float tmp2;

	void Update () {
		// Up to 30 degrees either way; centred input gives exactly 0.
		tmp2 = Input.GetAxis ("Horizontal") * 30;
	}
}
