using UnityEngine;

public class three : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pins x to the 63.82 lane every frame and keeps y and z.
		transform.position = new Vector3(63.82f,transform.position.y, transform.position.z);
	}
}
