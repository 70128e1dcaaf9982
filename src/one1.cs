using UnityEngine;

public class one1 : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Pins x to the 74.73 lane every frame and keeps y and z.
		transform.position = new Vector3(74.73f,transform.position.y, transform.position.z);
	}
}
