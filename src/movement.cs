using UnityEngine;

public class movement : MonoBehaviour {
	private float h;
	private float v;
	private int L1;
	private int L2;
	private int L3;
	private int L4;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey (KeyCode.Escape)){
			Application.Quit();
		}
		h = Input.GetAxis ("Horizontal");
		v = Input.GetAxis ("Vertical");

		h = Input.GetAxis ("Horizontal") * 1000 *Time.deltaTime;
		v = Input.GetAxis ("Vertical") * 1000 *Time.deltaTime;

		// Vertical input pushes along x, and horizontal input along negative z.
		GetComponent<Rigidbody>().AddForce(new Vector3(v, 0, -h));

		// Each flag starts at 0, is 1 while its button is held and 2 after release. A held button
		// sets a velocity of 6 a second, whatever the frame rate, and a later check overrides an earlier one.
		if(L1 == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(-6, 0, 0);
		}
		if(L2 == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(6, 0, 0);
		}
		if(L3 == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 6);
		}
		if(L4 == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -6);
		}

	}
	public void LeftDown(){
		L1= 1;
	}
	public void LeftUP(){
		L1= 2;
	}
	public void RightDown(){
		L2= 1;
	}
	public void RightUP(){
		L2= 2;
	}
	public void UPDown(){
		L3= 1;
	}
	public void UPUP(){
		L3= 2;
	}
	public void DownDown(){
		L4= 1;
	}
	public void DownUP(){
		L4= 2;
	}
}
