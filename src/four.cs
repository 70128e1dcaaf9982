/*
 * Each frame, after other updates, places this object at x = T1 and y = T2, keeping its z. At
 * Start, the static counter i shared by all instances gives each new instance the next of four
 * lane x values in turn.
 */
using UnityEngine;

public class four : MonoBehaviour {
	public float T1;
	public float T2;
	public static int i = 0;
	private int roll;

	// Use this for initialization
	void Start () {
		NextLane ();
	}

	void LateUpdate(){
		transform.position = new Vector3 (T1,T2,transform.position.z);
	}
	private void RandomLane(){
		roll = Random.Range (1, 5);
		
		if (roll == 1) {
			T1 = 74.73f;
		}
		if (roll == 2) {
			T1 = 69.1f;
		}
		if (roll == 3) {
			T1 = 63.82f;
		}
		if (roll == 4) {
			T1 = 80.31f;
		}

	}
	/// <summary>
	/// Example: the third instance to start finds i at 2, takes 69.1, and leaves i at 3. After
	/// 80.31, i wraps back to 0.
	/// </summary>
	private void NextLane(){
		if (i == 0) {
			T1 = 74.73f;
		}
		if (i == 1) {
			T1 = 63.82f;
		}
		if (i == 2) {
			T1 = 69.1f;
		}
		if (i == 3) {
			T1 = 80.31f;
		}
		i++;
		if (i == 4) {
			i = 0;
		}
	}

}
