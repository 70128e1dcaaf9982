/*
 * Turns this object about its local x axis at 45 degrees per second.
 */
using UnityEngine;

public class RotationTyre : MonoBehaviour {
	

	void Start () {
	
	}
	

    void LateUpdate()
    {

      transform.Rotate(45 * Time.deltaTime,0,0);

	}
}
