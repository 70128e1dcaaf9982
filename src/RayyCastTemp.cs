/*
 * Destroys any object tagged "Hit" that collides with this object, then logs a message.
 */
using UnityEngine;

public class RayyCastTemp : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Hit") {

            Destroy (col.gameObject);
            Debug.Log("Called Alex Morgan");
        }
    }


}
