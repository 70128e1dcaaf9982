/*
 * Main menu loader: LevelCar and LevelNext show the pand panel and load scene "cAR1"
 * asynchronously, writing the percentage into perct each frame until the load is done, while Ext
 * quits the application.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class LoadProg : MonoBehaviour {   ///Main Menu Load Class

    public GameObject pand;
    private float loadProgress;
    public Text perct;
    /// <summary>
    /// Static, so its value outlives the menu scene; Start resets it to 0 and LevelCar sets it to
    /// 3.
    /// </summary>
    public static int HideBanner;

    void Start()
    {
        HideBanner = 0;
        pand.SetActive (false);
        
    }

    void Update () {
	}

    public void LevelNext()
    {
        StartCoroutine (DispLoad2()); //#Just a Function Call
    }

    public void LevelCar()
    {
        HideBanner = 3;
        StartCoroutine(DispLoad());
    }
    
    public void Ext()
    {
        Application.Quit();
    }

    IEnumerator DispLoad() {
  
        pand.SetActive (true);
        AsyncOperation  async = Application.LoadLevelAsync("cAR1"); 
        // Shows loadProgress before the first update, which is 0 on a first load.
        perct.text = "Percent " + loadProgress + " %";
        
        while(!async.isDone) {
            loadProgress = async.progress*100;
            // The int cast truncates, so a progress of 0.456 reads as 45 %.
            perct.text = "Percent " + (int)loadProgress + " %";
            yield return null;                              //In next frame from next will start from here             
        }
        
      
    }

    IEnumerator DispLoad2(){
        
        pand.SetActive (true);
        AsyncOperation async2 = Application.LoadLevelAsync("cAR1");  //Here Load the next level
        perct.text = "Percent " + loadProgress + " %";
      
        while(!async2.isDone) {
            loadProgress = async2.progress*100;
            perct.text = "Percent " + (int)loadProgress + " %";
            yield return null;
        }

       
    }

}
