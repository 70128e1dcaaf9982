/*
 * Turns this object about its local y axis at -45 degrees per second.
 */
using UnityEngine;

public class RotationCar : MonoBehaviour {


	void Start () {
	
	}

	void LateUpdate () {

        transform.Rotate(0, -45 * Time.deltaTime, 0);
		
	}
}
