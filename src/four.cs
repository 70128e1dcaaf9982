using UnityEngine;

public class four : MonoBehaviour {
	public float T1;
	public float T2;
	public static int i = 0;
	private int R;

	// Use this for initialization
	void Start () {
		Rdn2 ();
	}

	void LateUpdate(){
		transform.position = new Vector3 (T1,T2,transform.position.z);
	}
	private void Rdn(){
		R = Random.Range (1, 5);
		
		if (R == 1) {
			T1 = 74.73f;
		}
		if (R == 2) {
			T1 = 69.1f;
		}
		if (R == 3) {
			T1 = 63.82f;
		}
		if (R == 4) {
			T1 = 80.31f;
		}

	}
	/// <summary>
	/// Static i is shared, so each instance that starts takes the next lane in turn: 74.73, 63.82,
	/// 69.1, 80.31, then repeats.
	/// </summary>
	private void Rdn2(){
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
