using UnityEngine;

public class two : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Pins x to the 69.1 lane every frame and keeps y and z.
		transform.position = new Vector3(69.1f,transform.position.y, transform.position.z);
	}
}
