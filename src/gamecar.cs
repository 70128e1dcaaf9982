/*
 * Drives the player car from press and release handlers and the physics step. AccDown, AccUP,
 * BrkDown and BrkUP set acc and the mode flags L2, L3, L4, L5 and L11. FixedUpdate turns those
 * flags into wheel torque, brake torque, a forced braking velocity and acc changes. It also reads
 * StrrNew.tmp2 to yaw and shift the car, toggle the lights and stiffen the suspension, and it
 * updates the speed text and the needle. GearSystem then sets the engine pitch and caps the speed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamecar : MonoBehaviour {
	
	
	public WheelCollider T1,T2,T3,T4;
    public TrailRenderer Left, Right;
	public GameObject T11, T22, T33, T44;
	public GameObject Light1,Light2;
  
	
	public float motor, steer;
	public float RotSpeed;
	
	public AudioClip CarBack;
	
	private Vector3  dir;
	public float acc;
	
	public int L2;
	public int L3;
	public int tmp;
	public int i;
	public int L11;

    public Text CarSpeed;
    public float CarSpd;
    public float tmpn;
    public float L6;

   // GEAR SYSTEM
    public int[] Gear;
    public int GearNum;
     public int m;
    private float GearMin, GearMax;
    public float tht = 30;

    private AudioSource firing;

    public GameObject needle;
    private float  needSpd;
    
    public int L4 = 1;
    public int L5 = 2;
    public float TopSpeed = 150;

    public float L10;

    public GameObject part;
    public GameObject part2;
    
    public float shaf =  0.8f;
    
    private int sh;
	// Use this for initialization
	void Start () {
        // L5 = 2 means not braking, which lets the centred-steering branch turn the lights off.
        // acc starts at 0, and the ramp only runs while acc > 0, so it waits for AccDown to seed
        // 60.
        L5 = 2;
        Light1.SetActive(false);
        Light2.SetActive(false);
        part.GetComponent<ParticleSystem>().Stop();
        part2.GetComponent<ParticleSystem>().Stop();
        shaf = 0.5f;


        Left.enabled = false;
        Right.enabled = false;

        firing = GetComponent<AudioSource>();
        acc = 0.0F;
        
		
	}
	
	void FixedUpdate ()
	{

        // Torque is -1000 times acc, so acc 60 gives -60000 on each wheel; at or above TopSpeed
        // the motor torque is set to zero.
        if (CarSpd < TopSpeed)
        {
            T3.motorTorque = -1000F*acc;
            T4.motorTorque = -1000F * acc;
            T1.motorTorque = -1000F * acc;
            T2.motorTorque = -1000F * acc;
        }
        else
        {
            T3.motorTorque = 0.0F;
            T4.motorTorque = 0.0F;
            T1.motorTorque = 0.0F;
            T2.motorTorque = 0.0F;
        }


        transform.Translate(-shaf *  StrrNew.tmp2 * Time.deltaTime * 0.6F, 0,0); //Bend 2 movement

        T11.transform.Rotate(CarSpd*4 * RotSpeed * Time.deltaTime, 0, 0);
        T22.transform.Rotate(CarSpd*4 * RotSpeed * Time.deltaTime, 0, 0);
        T33.transform.Rotate(CarSpd*4 * RotSpeed * Time.deltaTime, 0, 0);
        T44.transform.Rotate(CarSpd*4 * RotSpeed * Time.deltaTime, 0, 0);
        
        CarSpd = 3.6F * GetComponent<Rigidbody>().velocity.magnitude;

        // The needle angle is (37.5 - CarSpd) * 1.2 degrees: 45 at rest, 0 at 37.5 km/h and -75 at
        // 100 km/h.
        needle.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0,(-CarSpd+37.5f)*1.2f);

        CarSpeed.text = string.Empty+(int)CarSpd;
        if (StrrNew.tmp2 > 0.3)
        {
            Light1.SetActive(true);
            Light2.SetActive(false);

            if (CarSpd > 50)
            {
                T1.suspensionDistance = 0.32f;
                T3.suspensionDistance = 0.32f;
            }
        }

      

        if (StrrNew.tmp2 < -0.3)
        {
            Light2.SetActive(true);
            Light1.SetActive(false);

            if (CarSpd > 50)
            {
                T2.suspensionDistance = 0.32f;
                T4.suspensionDistance = 0.32f;
            }
        }

        // Only an exact 0 counts as centred; any other value between -0.3 and 0.3 leaves the
        // lights and suspension as they were.
        if (StrrNew.tmp2 == 0)
        {
            
            if (L5 == 2)
            {
                Light1.SetActive(false);
                Light2.SetActive(false);
            }


            Left.enabled = false;
            Right.enabled = false;

            if (L2 == 2)
            {
                T2.suspensionDistance = 0.3f;
                T4.suspensionDistance = 0.3f;
                T1.suspensionDistance = 0.3f;
                T3.suspensionDistance = 0.3f;
            }


        }

       
        // Yaw follows tmp2 / 3.5, so tmp2 = 35 gives 10 degrees; T11 and T22 take pitch L10 * 10
        // and yaw 180 + tmp2.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, StrrNew.tmp2  / 3.5f, transform.eulerAngles.z);
        T11.transform.eulerAngles = new Vector3(L10*10, 180  + StrrNew.tmp2, transform.eulerAngles.z);
        T22.transform.eulerAngles = new Vector3(L10*10 , 180 + StrrNew.tmp2, transform.eulerAngles.z);

        if (CarSpd > 1)
        {
            if (L11 == 1) { L10 += 1.5f; }
            if (L11 == 2) { L10 += 0.7f; }
        }


        
        // Brake torque on T3 and T4 is 0 after AccDown, 3000000 after AccUP, 2000000000 after
        // BrkDown and 3000 after BrkUP.
        T3.brakeTorque = L3;
        T4.brakeTorque = L3;


        if (L2 == 1)
        {
            // acc ramps by 0.5 each physics step, so going from 60 to 200 takes 280 steps.
            if (acc < 200 && acc > 0 && CarSpd > 0 && CarSpd <235)
            {
                acc += 0.5F;                
            }

        }

        if (L2 == 2)
        {
            // After release, acc is set by speed band; speeds of 20 or less, 120 or more, or
            // exactly on a boundary keep the last acc.
            if (CarSpd > 20 && CarSpd < 50) { acc = 60; }
            if (CarSpd > 50 && CarSpd < 70) { acc = 100; }
            if (CarSpd > 70 && CarSpd < 90) { acc = 150; }
            if (CarSpd > 90 && CarSpd < 120) { acc = 200; }
         

            
        }

        GearSystem();

        

        // While braking, the velocity is forced to -L6 on z and L6 falls by 0.8 each step, then
        // snaps to 0 below 3. From 90 km/h, L6 starts at 25 and reaches 0 on the 28th step.
        if (L5 == 1)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0,0, - L6);
            L6 = L6 - 0.8f;

            if (L6 < 3)
            {
                L6 = 0;
            }
        }

	}
	
	
	public void GearSystem()
	{
		
		 
		
		m=0;
		
		// m stops at the first threshold above CarSpd, so Gear {40, 80, 120} at 60 km/h gives m 1,
		// GearNum 2 and a band of 40 to 80.
		while(m<Gear.Length)
		{
           if (Gear[m] > CarSpd)
			{
				GearNum=m+1;
				break;
			}
			
			m++;
		}
		
		if (m==0) {GearMin=0; GearMax=Gear[m];}
		if (m>0) {GearMin=Gear[m-1]; GearMax=Gear[m];}


        if (L4 == 0 && CarSpd < 235)
		{
            // Pitch is 0.5 plus the fraction through the band, so 60 km/h in the 40 to 80 band
            // gives 1.0; at exactly 235 neither this nor the creep below runs.
            firing.pitch = 0.5f + (CarSpd - GearMin) / (GearMax - GearMin); //Engine sound 
		}


        


        if (L4 == 0 && CarSpd > 235)
        {
            firing.pitch = firing.pitch + 0.001F; //Engine sound
        }

        if (L4 == 1){ firing.pitch = 0.5F;}




     
        // Rescales the velocity to TopSpeed / 3.6 m/s while keeping its direction, so 150 km/h
        // becomes about 41.7 m/s.
        if (CarSpd > TopSpeed) //Cap Speed
        {
            GetComponent<Rigidbody>().velocity = (TopSpeed / 3.6F) * GetComponent<Rigidbody>().velocity.normalized;
        }
      
	  }
	
	public void AccDown()
	{
        part.GetComponent<ParticleSystem>().Play();
        part2.GetComponent<ParticleSystem>().Play();

        T1.suspensionDistance = 0.33f;
        T2.suspensionDistance = 0.33f;

        // tmp latches, so acc is seeded to 60 only on the first press and later presses keep the
        // current acc.
        if (tmp == 0) { acc = 60; tmp = 1; }
        L2 = 1;
        L3 = 0;
        L4 = 0;
        L10 += 4;
        L11 = 1;

    }
	
	public void AccUP()
	{
        part.GetComponent<ParticleSystem>().Stop();
        part2.GetComponent<ParticleSystem>().Stop();
        
        L2 = 2;
        L3 = 3000000;
        L4 = 1;

        T1.suspensionDistance = 0.3f;
        T2.suspensionDistance = 0.3f;

        L10 += 2;
        L11 = 2;
    }

	public void BrkDown()
	{
        Light1.SetActive(true);
        Light2.SetActive(true);
        L6 = CarSpd/3.6f;
        acc = 60;
        L3 = 2000000000;
        L5 = 1;
    }

	public void BrkUP()
	{
        Light1.SetActive(false);
        Light2.SetActive(false);
        acc = 60;
        L3 = 3000;
        L5 = 2;
    }

    IEnumerator TrailON()
    {
        Left.enabled = true;
        Right.enabled = true;
        Debug.Log("Called Alex");
        yield return new WaitForSeconds(0.3f);

        Left.enabled = false;
        Right.enabled = false;
    }


    IEnumerator Stop()
    {
        // A negative acc makes the motor torque positive, +100000 on each wheel.
        acc = -100;
        yield return new WaitForSeconds(1.5f);
    }
}
