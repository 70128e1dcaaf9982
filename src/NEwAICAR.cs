using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps a pool of 20 traffic cars and drops them in behind the player. The gap between spawns
/// shortens as the player speeds up.
/// </summary>
public class NEwAICAR : MonoBehaviour {

	public GameObject[] Car1;
	public Transform Playr;

    private List<GameObject> Cars;
   
    private int next, j, model, lane, RR, R1;
    private int k = 25;
 
    public static float T1;
    private float CarSpd;
    private float spawnInterval;

	void Start () {

        Cars = new List<GameObject>();

        for (int i = 0; i < 20; i++)
        {

            // The int overload of Random.Range excludes its upper bound, so Car1 needs at least 5
            // prefabs.
            model = Random.Range(0, 5);
            GameObject car = (GameObject)Instantiate(Car1[model]);
            car.SetActive(false);

            Cars.Add(car);
        }

        StartCoroutine(LoadCar());
        StartCoroutine(HideCars());


	}


    void LateUpdate()
    {
        // Rigidbody speed in m/s times 3.6 gives km/h, so 25 m/s reads as 90 km/h.
        CarSpd = 3.6F * Playr.GetComponent<Rigidbody>().velocity.magnitude;

        // The spawn interval is in seconds. Speeds below 40, or exactly 70, 100, 150 or 200, match
        // no band, so spawnInterval keeps its last value (0 at first).
        if (CarSpd > 40 && CarSpd < 70) { spawnInterval = 3.1F; }
        if (CarSpd > 70 && CarSpd < 100) { spawnInterval = 2.4F; }
        if (CarSpd > 100 && CarSpd < 150) { spawnInterval = 1.6F; }
        if (CarSpd > 150 && CarSpd < 200) { spawnInterval = 1.1F; }
        if (CarSpd > 200) { spawnInterval = 0.9F; }

    }

    IEnumerator LoadCar()
    {

        // Below 50 km/h nothing spawns, and the check repeats every 1.5 s. Each pass starts a
        // fresh coroutine instead of looping.
        if (CarSpd < 50)
        {
            yield return new WaitForSeconds(1.5f);

            StartCoroutine(LoadCar());
        }
        else
        {
            lane++;
            // lane cycles 1 to 4, so T1 steps through the four values in order and then wraps.
            if (lane == 1) { T1 = 74.73f; } else { if (lane == 2) { T1 = 69.10f; } else { if (lane == 3) { T1 = 63.82f; } else { if (lane == 4) { T1 = 80.31f; lane = 0; } } } }

            // The car appears 250 units behind the player on the same x and y. That is inside the
            // 300-unit hide limit in HideCars.
            Cars[next].transform.position = new Vector3(Playr.transform.position.x, Playr.transform.position.y, Playr.transform.position.z - 250);
            
         
              Cars[next].SetActive(true);

            // next wraps at the pool size of 20, so the oldest car is reused first.
            next++;
            if (next == 20) { next = 0; }
            yield return new WaitForSeconds(spawnInterval);
            StartCoroutine(LoadCar());
        }


    }


    IEnumerator LoadCar2()
    {

        if (CarSpd < 50)
        {
            yield return new WaitForSeconds(1.5f);

            StartCoroutine(LoadCar2());
        }
        else
        {
            lane = Random.Range(1, 3);
            if (lane == 1) { T1 = 63.82f; } else { if (lane == 2) { T1 = 80.31f; } }

           
            Cars[next].transform.position = new Vector3(Playr.transform.position.x, 0.56f, Playr.transform.position.z - 100 );

          
            Cars[next].SetActive(true);
            next++;
            Debug.Log("Car Inst " + next);
            if (next == 20) { next = 0; }
            yield return new WaitForSeconds(3.1f);
            StartCoroutine(LoadCar2());

        }

    }

    IEnumerator HideCars()
    {

        for (int k = 0;k<20;k++)
        {
            // Every 1.1 s, cars more than 300 behind or more than 10 ahead of the player are
            // hidden so they can be respawned.
            if (Cars[k].transform.position.z < Playr.transform.position.z - 300)
            {Cars[k].SetActive(false);}
        }


        for (int k = 0; k < 20; k++)
        {
            if (Cars[k].transform.position.z > Playr.transform.position.z + 10)
            {Cars[k].SetActive(false);}
        }

     yield return new WaitForSeconds(1.1f);
     StartCoroutine(HideCars());
    }
    

}
