using UnityEngine;

public class coll : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    
	}
	
	// Update is called once per frame
	void Update () 
    {
		// On Android the back button maps to Escape, so pressing back quits.
		if (Input.GetKey (KeyCode.Escape)){
			Application.Quit();
		}
	
	}

    void OnCollisionEnter(Collision coll)
    {

        // Objects tagged "game55" are destroyed on contact.
        if (coll.gameObject.tag == "game55")
        {
            Destroy(coll.gameObject);


        }
    }



}
