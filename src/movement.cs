using UnityEngine;

public class movement : MonoBehaviour {
	private float h;
	private float v;
	private int leftButton;
	private int rightButton;
	private int upButton;
	private int downButton;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey (KeyCode.Escape)){
			Application.Quit();
		}
		h = Input.GetAxis ("Horizontal") * 1000 *Time.deltaTime;
		v = Input.GetAxis ("Vertical") * 1000 *Time.deltaTime;

		// Vertical input pushes along x, and horizontal input along negative z.
		GetComponent<Rigidbody>().AddForce(new Vector3(v, 0, -h));

		// Each flag starts at 0, is 1 while its button is held and 2 after release. A held button
		// sets a velocity of 6 a second, whatever the frame rate, and a later check overrides an earlier one.
		if(leftButton == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(-6, 0, 0);
		}
		if(rightButton == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(6, 0, 0);
		}
		if(upButton == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 6);
		}
		if(downButton == 1){
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -6);
		}

	}
	public void LeftDown(){
		leftButton= 1;
	}
	public void LeftUP(){
		leftButton= 2;
	}
	public void RightDown(){
		rightButton= 1;
	}
	public void RightUP(){
		rightButton= 2;
	}
	public void UPDown(){
		upButton= 1;
	}
	public void UPUP(){
		upButton= 2;
	}
	public void DownDown(){
		downButton= 1;
	}
	public void DownUP(){
		downButton= 2;
	}
}
