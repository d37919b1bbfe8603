/*
 * Trigger behaviours for the MainCar-tagged collider, chosen by the CollName code set on each
 * instance. Most codes call imt4.Gamjum once on entry or on a timer while inside. Others show
 * messages through imt3 or hold imt4.NoSkidding at 1 while inside. Code 701 checks the arrow
 * lights seven seconds after the car leaves.
 */
using UnityEngine;

public class GamjumLinecolliderEnd : MonoBehaviour
{


	public int CollName;

	public GameObject EndJucha;
	public SceneJuhang imt4;
	public GearSwich imt3;
	public CarControleScriptAndroid imt;

	public float mytimer5 = 5;
	public float mytimer6 = 5;
	

	// Use this for initialization
	void Start()
	{

	
	}

   void OnTriggerEnter(Collider other)
   {
   	
   	if (other.tag == "MainCar")
   	{
   	
   	
   		if (CollName == 888) 
   		{
   		imt4.Gamjum(14);


   		}
   		
   		
   		if (CollName == 999) 
   		{
   		imt4.Gamjum(15);

   		}

   		if (CollName == 666) 
   		{
   		imt4.Gamjum(16);

   		}
   		
   		
   		if (CollName == 153) 
   		{
   		
   		imt3.endmentJu.Play();
   		
   		imt3.EndMessage();

   		EndJucha.SetActive(true);
   		
   		
   		}
   		
   		
   		if (CollName == 30) 
   		{
   		  imt3.SchoolMessage();
   		
   		}
   		
   		if (CollName == 222) 
   		{
   		imt4.Gamjum(20);
   		
   		}
   		
   		if (CollName == 701 && imt3.arrowlight1 == 0) 
   		{
   		imt4.Gamjum(31);
   		
   		}
   		


   	}

   }

	void OnTriggerStay(Collider other)
	{

		if (other.tag == "MainCar")
		{

			if (CollName == 555) 
			{
			
				// Ticks only while the car stays in a 555 zone, and leaving resets it to 5. So
				// each full 5 seconds of stay calls code 17 once.
				mytimer5 -= Time.deltaTime;

			
			if (mytimer5 < 0) 
			{ 
				mytimer5 = 5;
					
				 imt4.Gamjum(17);

			}
				
			
			}

			// This timer is not refilled while the car moves. It only pauses until speed is
			// exactly 0 again, so several short stops add up.
			if (CollName == 1000 && imt.currentSpeed == 0)
		    {
				
					
				mytimer6 -= Time.deltaTime;

			
				if (mytimer6 < 0) 
				{ 
					mytimer6 = 5;
					
					if (imt3.slider.value != 2 || imt.breakon != 1)
					{
							imt4.Gamjum(22);
						  	mytimer6 = 5;
				  	}		
					
				}

		  	}

			if (CollName == 888) 
			{
				imt4.NoSkidding = 1;

			}
			
		  	
		 }
	}

	void OnTriggerExit(Collider other)
	{

		
		if (other.tag == "MainCar")
		{
	
			if (CollName == 555) mytimer5 = 5;
	
			if (CollName == 30) { imt3.SchoolMessage(); }
			
			if (CollName == 153) 
		   	{
	   			imt3.audiovar = 28;
	   			imt3.endboxc = 1;


	   			
			}
			if (CollName == 888) 
			{ 
				imt4.NoSkidding = 0;
			}
			
			
			if(CollName == 701)
		   	{
		   		
			imt4.GvarOut = CollName;
	    	Invoke("WayLightChk2", 7);
	   			
	   	    }

			



		}

	}
	
	
	/// <summary>
	/// Acts only when exactly one arrow light is 1 and the other is 0. Both on or both off leaves
	/// them untouched.
	/// </summary>
	void WayLightChk2()
	{
		if(imt3.arrowlight1 == 1 && imt3.arrowlight2 == 0) imt3.allowlightSW();

		if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0) imt3.allowlightSW2();


	}
	
}
