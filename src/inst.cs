using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps three road tiles and moves one ahead each time the trigger leaves an object tagged
/// "Front". Child 0 of a tile marks where the next tile starts.
/// </summary>
public class inst : MonoBehaviour {


    public GameObject Road;
    public GameObject CurrenTile;

    private Transform abc;
 
    private List<GameObject> Land;

    private int i1,k,n1;
    public static int S1, S2;

    private int j = 1;
    private float tm = 7.1f;



    void Start () {

       

        Land = new List<GameObject>();

        for (int i = 0; i < 3; i++)
        {
            
            // Each new tile is placed at child 0 of the previous one, so the three tiles chain end
            // to end from CurrenTile.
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

                // The first exit only activates tile 0 where it is. After that, tile 0 goes after
                // tile 2, then tile 1 after tile 0, then tile 2 after tile 1, and the cycle
                // repeats.
                if (k == 0)
                {

                    if (n1 == 0) { Land[i1].SetActive(true); n1 = 1; }
                        
                    else 
                    {
                        Land[i1].transform.position = Land[2].transform.GetChild(0).transform.position;
                        Land[i1].SetActive(true); i1++; k++; }
                 }



                else
                {
                    // i1 is 1 or 2 here, so i1 - 1 never goes below 0.
                    Land[i1].transform.position = Land[i1 - 1].transform.GetChild(0).transform.position;
                        Land[i1].SetActive(true); i1++;

                        if (i1 == 3) { i1 = 0; k = 0; n1 = 1; Debug.Log("Activated " + i1); }
                  
                }

             
            
        }   

    }

    public void Reload()
    {
        // Scenes are loaded by name, so "cAR1" and "mainNew" must be in the build settings.
        Application.LoadLevel("cAR1");
    }
    
    public void LevelMain()
    {
        Application.LoadLevel("mainNew");
    }

   
}
