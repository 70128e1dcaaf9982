/*
 * Each frame sets Tm to Time.time ping-ponged between 0 and 4.
 */
using UnityEngine;

public class RotTemp : MonoBehaviour {
    public float T1;
    public float Tm;
	void Start () {
	
	}
	

	void Update () {

        CrrSpd();
	}


    void CrrSpd()
    {
        Tm = Mathf.PingPong(Time.time, 4);
    }
}
