/*
 * Trigger zone, active when CollName is 1000, that reacts to any collider and reads its light
 * state from a SignLightAniDONGSI1. A stop of about 6 seconds calls imt4.Gamjum(22) unless slider
 * value 2 and breakon 1 hold, in which case imt3.Rightturn becomes 7. Thirty seconds of imtS.vPos
 * at the CollName2 value calls Gamjum(23). Exit clears both shared flags.
 */
using UnityEngine;

public class GamjumLinecolliderNChk2 : MonoBehaviour
{

	public SceneJuhang imt4;
	public GearSwich imt3;
	public CarControleScriptAndroid imt;
	public SignLightAniDONGSI1 imtS;

	public int CollName;
	public int CollName2;

	public float mytimer6 = 5;
	public float mytimer20 = 30;

	public float StopLineY;
	public float StopLineX;

	
	void OnTriggerEnter(Collider other)
	{
		if (CollName == 1000) 
		imt4.CollName = 1000;
	}
	void OnTriggerExit(Collider other)
	{
		if (CollName == 1000) 
		{
			imt4.CollName = 0;
			imt3.Rightturn = 0;
		}

	}
	void OnTriggerStay(Collider other)
	{

		   if (CollName == 1000)
		    {		

					// Any positive speed refills the stop timer, so only one unbroken stop counts.
					if(imt.currentSpeed > 0) mytimer6 = 6;

					if(imt.currentSpeed <= 0) 
					{

					
					mytimer6 -= Time.deltaTime;
					
					if (imt3.slider.value == 2 && imt.breakon == 1) 
					{
						mytimer6 = 6;
						imt3.Rightturn = 7;
					}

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
				
			    StopLineY = imtS.vPos;
		    	
		    	// Exact match on 1.345 is required. For example, 29.9 seconds at that value
		    	// followed by one different reading starts the count over at 30.
		    	if(StopLineY != 1.345f)  mytimer20 = 30;

				if(StopLineY == 1.345f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 30;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		  	
		   if (CollName == 1000 && CollName2 == 2)
		    {
				
			    StopLineY = imtS.vPos;
		    	
		    	if(StopLineY != 0.415f)  mytimer20 = 30;

				if(StopLineY == 0.415f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 30;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		  	
		   if (CollName == 1000 && CollName2 == 3)
		    {
				
			    StopLineY = imtS.vPos;
		    	
		    	if(StopLineY != 0.21f)  mytimer20 = 30;

				if(StopLineY == 0.21f) 
				{
					
					mytimer20 -= Time.deltaTime;
					if (mytimer20 < 0) 
					{
					mytimer20 = 30;
					imt4.Gamjum(23);
					}

				}
				
		  	}
		




	}

	


}
