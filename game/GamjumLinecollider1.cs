/*
 * Trigger zone that, while the MainCar-tagged collider stays inside, runs two timers that call
 * imt4.Gamjum. Code 22 fires after a stop held too long without slider value 2 and breakon 1. Code
 * 23 fires after the UpC texture offset sits at one value for 20 seconds. Both need CollName 1000.
 */
using UnityEngine;

public class GamjumLinecollider1 : MonoBehaviour
{

	public SceneJuhang imt4;
	public GearSwich imt3;
	public CarControleScriptAndroid imt;
	public SignLightAniILBAN imtS;

	public int CollName;
	public int CollName2;

	public float mytimer6 = 5;
	public float mytimer20 = 20;

	public float StopLineY;
	public float StopLineX;

	public Renderer UpC;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MainCar") && CollName == 1000) 
		imt4.CollName = 1000;
	}
	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("MainCar") && CollName == 1000) 
		imt4.CollName = 0;
	}
	
	void OnTriggerStay(Collider other)
	{



		if (other.CompareTag("MainCar"))
		{
		
		  if (CollName == 1000)
		    {		

					// Any positive speed refills the timer, so only an unbroken stop of about 6
					// seconds reaches code 22.
					if(imt.currentSpeed > 0) mytimer6 = 6;

					if(imt.currentSpeed <= 0) 
					{
					
					mytimer6 -= Time.deltaTime;
					
					// Slider value 2 with breakon 1 refills the timer on every step, so a car held
					// that way is never charged code 22.
					if (imt3.slider.value == 2 && imt.breakon == 1) mytimer6 = 6;
					
					if (mytimer6 < 0) 
					{ 
				
					mytimer6 = 6;

				  	if (imt3.slider.value != 2 || imt.breakon != 1)
				  		{
							imt4.Gamjum(22);
					  		mytimer6 = 6;
					  	}		

					
						}
					
					}
		  	}
		
		
		   if (CollName == 1000 && CollName2 == 1)
		    {
				
			    StopLineY = UpC.material.mainTextureOffset.y;
		    	
		    	// CollName2 picks the offset that counts (1 → 1.345, 2 → 0.415, 3 → 0.21), and it
		    	// must match exactly. Any other value restarts the 20 seconds, so code 23 needs
		    	// one unbroken hold.
		    	if(StopLineY != 1.345f)  mytimer20 = 20;

				if(StopLineY == 1.345f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 20;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		  	
		   if (CollName == 1000 && CollName2 == 2)
		    {
				
			    StopLineY = UpC.material.mainTextureOffset.y;
		    	
		    	if(StopLineY != 0.415f)  mytimer20 = 20;

				if(StopLineY == 0.415f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 20;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		  	
		   if (CollName == 1000 && CollName2 == 3)
		    {
				
			    StopLineY = UpC.material.mainTextureOffset.y;
		    	
		    	if(StopLineY != 0.21f)  mytimer20 = 20;

				if(StopLineY == 0.21f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 20;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		  		  	
		}
		
		
	}
}
