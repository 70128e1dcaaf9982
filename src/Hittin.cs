using UnityEngine;

/// <summary>
/// On the player's car. Any crash asks PlayAdd for the interstitial.
/// </summary>
public class Hittin : MonoBehaviour {

	public static int InterAdd2;

	void OnCollisionEnter(Collision col)
	{
		InterAdd2 = 1;
	}
}
