/*
 * Builds an endless road from three recycled tiles. Start chains three copies of Road, and each
 * time a collider tagged "Front" leaves this trigger, OnTriggerExit moves the next tile in the
 * ring to the end of the chain and activates it. Reload and LevelMain load the scenes "cAR1" and
 * "mainNew".
 */
using UnityEngine;
using System.Collections.Generic;

public class inst : MonoBehaviour {


    public GameObject Road;
    public GameObject CurrenTile;

    private Transform abc;
 
    private List<GameObject> Land;

    private int next,cycleStarted,firstExitDone;
    public static int S1, S2;

    private int j = 1;
    private float tm = 7.1f;



    void Start () {

       

        Land = new List<GameObject>();

        for (int i = 0; i < 3; i++)
        {
            
            // Each copy starts at child 0 of the tile before it, so the first one uses the
            // inspector's CurrenTile and CurrenTile ends up as the last copy.
            CurrenTile = (GameObject)Instantiate(Road, CurrenTile.transform.GetChild(0).transform.position, Quaternion.identity);

            Land.Add(CurrenTile);
            
        }



       Road.transform.GetChild(5).transform.position = new Vector3(0, 100, 0); //To remove unwanted visibility of child 5
        
	}
	
	
	void Update () 
    {
     
	}

   
    void OnTriggerExit(Collider other)
    {
       
        if (other.gameObject.tag == "Front")
        {

                // The first exit only activates tile 0 where it stands. After that, tiles 0, 1 and
                // 2 are moved in turn behind the last one, and when next reaches 3 it wraps to 0.
                if (cycleStarted == 0)
                {

                    if (firstExitDone == 0) { Land[next].SetActive(true); firstExitDone = 1; }
                        
                    else 
                    {
                        Land[next].transform.position = Land[2].transform.GetChild(0).transform.position;
                        Land[next].SetActive(true); next++; cycleStarted++; }
                 }



                else
                {
                    // next is 1 or 2 here, so next - 1 never goes below 0.
                    Land[next].transform.position = Land[next - 1].transform.GetChild(0).transform.position;
                        Land[next].SetActive(true); next++;

                        if (next == 3) { next = 0; cycleStarted = 0; firstExitDone = 1; Debug.Log("Activated " + next); }
                  
                }

             
            
        }   

    }

    public void Reload()
    {
        Application.LoadLevel("cAR1");
    }
    
    public void LevelMain()
    {
        Application.LoadLevel("mainNew");
    }

   
}
