/*
 * Runs a car showroom scene: one car from sportsCars is shown at a time, spun slowly, recolored
 * from a palette and saved as the player's choice in PlayerPrefs. Start restores the saved car and
 * color. showNextCar and showPreviousCar move the shared index field and set which buttons and
 * texts that car needs. changeColor tints the active car's parts. Choosing a car runs as a chain
 * of one-second Invoke steps: CarSelect, CamFade and CamFade2 enter the orbit view, and
 * CarSelectok, CarSok and CarSok2 save the choice and return to the menu view. Per-car behavior is
 * picked by comparing index with fixed numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



/// <summary>
/// Every serialized reference below is used without a null check, so each one must be assigned in
/// the Inspector for Start and the button handlers to run.
/// </summary>
public class DemoManager : MonoBehaviour
{   
  /// <summary>
  /// These three renderers get FerrariRed or FerrariWhite as a whole material whenever car 10 is
  /// colored, in Start and in changeColor, together with the tint on that car's body and doors.
  /// </summary>
  public Renderer FerrariMat;
  public Renderer FerrariMat1;
  public Renderer FerrariMat2;

    /// <summary>
    /// The material is swapped, not tinted: palette entry 8 on car 10 puts FerrariRed on the three
    /// renderers, and any other entry puts FerrariWhite.
    /// </summary>
    public Material FerrariRed;
    public Material FerrariWhite;

    /// <summary>
    /// Start overwrites both values with the FreeJuhang1 and FreeJuhang2 keys, so the Inspector
    /// values are not kept; a value of 1 makes car 10 (FreeJuhangvar1) or car 16 (FreeJuhangvar2)
    /// selectable without its gift value.
    /// </summary>
    public int FreeJuhangvar1;
    public int FreeJuhangvar2;
     
  
       /// <summary>
       /// Only its distance is changed here: 8 for car 2 and 4.5 for every other car. Enabling and
       /// disabling go through the separate mouseorbit field, which may be set to the same
       /// component or to a different one.
       /// </summary>
       public MouseOrbit MouseOrbit;
       /// <summary>
       /// Played first in each public button handler; GoGod and the Invoke targets do not play it.
       /// </summary>
       public AudioSource ButtonSound;

       /// <summary>
       /// Activated once in Start and not touched again in this class.
       /// </summary>
       public GameObject FirstFade;


  /// <summary>
  /// One GameObject per car. The array position is the car number used in every index comparison
  /// and saved under the carnum key, so reordering the array changes which car each saved number
  /// and each branch refers to.
  /// </summary>
  public GameObject[] sportsCars;

  /// <summary>
  /// Array position of the car on show. Every handler reads it, and only Start, showNextCar and
  /// showPreviousCar change it.
  /// </summary>
  public int index;
  /// <summary>
  /// Palette position last applied. changeColor and Start set it, then CarSelectok overwrites it
  /// with the position read back from the body color before it is saved as carcolnum.
  /// </summary>
  public int Collorno;

  /// <summary>
  /// Result of matching the body's green channel to a palette position in CarSelectok. It keeps its
  /// previous value when no range matches or when the car is one with no tintable body.
  /// </summary>
  public int Collorno2;

  /// <summary>
  /// Together with CamPos and CamRot this is the camera pose captured in Start; CamFade and CarSok
  /// put the camera back there, so both views start from the same place.
  /// </summary>
  public GameObject maincamera;
  Quaternion CamRot;
  Vector3 CamPos;


        /// <summary>
        /// Shown by Start only when the Language key reads 0.
        /// </summary>
        public GameObject Langmenu;


    

    
    /// <summary>
    /// Turned 90 degrees about Y in CamFade and set back to zero rotation in CarSok2, so both
    /// follow the switch between the two views.
    /// </summary>
    public GameObject DriverLicense1;
	public GameObject DriverLicense2;
	public GameObject GameName;
    /// <summary>
    /// mainmenu and GameName are shown in the menu view and hidden by CamFade for the orbit view.
    /// </summary>
    public GameObject mainmenu;
    /// <summary>
    /// Panel of palette buttons. The handlers hide it for cars 1, 2, 3, 6, 7, 9 and 14 and show it
    /// for the other cars.
    /// </summary>
    public GameObject colormenu;
    /// <summary>
    /// Shown only when the current car may be chosen. For gift cars this depends on a stored value
    /// matching a fixed number.
    /// </summary>
    public GameObject CarSelectOkBtn;
    public GameObject OpenDoorBtn;
    public GameObject OpenDoorBtnLafe;
    public GameObject OpenDoorBtnAven;
    public GameObject OpenDoorBtnLykan;
    public GameObject OpenDoorBtnVeneno;
    public GameObject OpenDoorBtnVeneno_Roadster;
    public GameObject OpenDoorBtnR8;
    public GameObject BtnCamaro;
    public GameObject LightBtnVeneno;
    public GameObject SpoilerBtn;
    public GameObject LaferrariSpoilerBtn;
    public GameObject LykanSpoilerBtn;

    /// <summary>
    /// changebutton and Carok are shown by CamFade in the orbit view and hidden again by CarSok.
    /// </summary>
    public GameObject changebutton;
    /// <summary>
    /// Overlay switched on before each one-second Invoke step and off by CamFade2 or CarSok2, so it
    /// covers the camera and menu changes in between.
    /// </summary>
    public GameObject FadeShowAni;
    public GameObject Carok;

    /// <summary>
    /// GiftCarText marks a locked gift car. GodCarText marks the car behind the gift-15 check. Each
    /// is hidden once its car's gift value matches.
    /// </summary>
    public GameObject GiftCarText;
    public GameObject GodCarText;
    /// <summary>
    /// Ginung and Juhang are hidden while car 2 or car 12 is the saved or chosen car and shown for
    /// any other car; only Start and CarSok set them.
    /// </summary>
    public GameObject Ginung;
    public GameObject Juhang;
    /// <summary>
    /// Only one of cameramovetest and mouseorbit is meant to run at a time: cameramovetest in the
    /// menu view, mouseorbit in the orbit view. CamFade and CarSok swap them.
    /// </summary>
    public cameraMoveTest cameramovetest;
    public MouseOrbit mouseorbit;
       

    /// <summary>
    /// The palette. Each Image's color is the tint painted onto car parts, picked by the number
    /// passed to changeColor and by the saved carcolnum.
    /// </summary>
    public Image[] colorButtons;
    /// <summary>
    /// Degrees added per frame in Update: 0 in the menu view and 0.05 in the orbit view. At 60
    /// frames per second that is 3 degrees per second, so the speed follows the frame rate.
    /// </summary>
    public float rotationSpeed = 0f;

    private bool toggle = false;
    /// <summary>
    /// SaveData and SaveData2 hold the saved car and palette positions. They are read once in Start
    /// and later used only through index and Collorno.
    /// </summary>
    int SaveData;
	int SaveData2;
    /// <summary>
    /// A value of 1 restores car 10 with the red materials and palette entry 9; any other value
    /// gives the white materials and the saved palette entry.
    /// </summary>
    int FerrariCol;

	/// <summary>
	/// lastCarRot carries the spin angle from the old car to the new one when switching.
	/// FirstCarRot is the saved car's rotation at Start, and CarSok puts it back.
	/// </summary>
	Quaternion lastCarRot, FirstCarRot;

	/// <summary>
	/// Per-car unlock values, read once in Start. A car is selectable only when its value equals a
	/// fixed number; for example car 11 needs GiftData2 == 8 and car 13 needs GiftData5 == 11.
	/// Writes made to PlayerPrefs after Start are not seen until Start runs again.
	/// </summary>
	int GiftData;
	int GiftData2;
	int GiftData3;
	int GiftData4;
	int GiftData5;
	int GiftData6;
	int GiftData7;
     int GiftData8;
     int GiftData9;

     /// <summary>
     /// 0 opens the language menu. GetInt also returns 0 for a missing key, so a first run always
     /// shows it.
     /// </summary>
     int LangData;
     /// <summary>
     /// Scratch value for CarSelectok: the green channel of the active car's body tint.
     /// </summary>
     private float colvalue;

    /// <summary>
    /// Runs before Start: keeps the screen from dimming and requests 1280x720 full screen.
    /// </summary>
    void Awake () {
  

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
    
  Screen.SetResolution(1280, 720, true);
    }
    
        
   
   
  /// <summary>
  /// Restores the saved state. It hides all cars, shows the one at carnum, tints its parts with
  /// palette entry carcolnum, then seeds index and Collorno from those values. On a first run each
  /// missing key reads as 0, so car 0 appears with palette entry 0. carnum must be a valid position
  /// in sportsCars and carcolnum in colorButtons, or the array lookups throw.
  /// </summary>
  void Start ()
    {


      FirstFade.SetActive(true);

       // Deactivating every car first keeps only sportsCars[index] active, which Update and the
       // switch handlers rely on when they turn one car off and the next one on.
       for (int i = 0; i < sportsCars.Length; i++)
        { 
                sportsCars[i].gameObject.SetActive(false);
        }

       
 // Captured before any camera script has moved the camera, so CamFade and CarSok can restore this
 // exact pose later.
 CamPos = maincamera.transform.position;
    CamRot = maincamera.transform.rotation;
               
     
		SaveData = PlayerPrefs.GetInt("carnum");
		SaveData2 = PlayerPrefs.GetInt("carcolnum");
        FerrariCol = PlayerPrefs.GetInt("FerrariCol");

		GiftData = PlayerPrefs.GetInt("CarGift");
		GiftData2 = PlayerPrefs.GetInt("CarGift2");
		GiftData3 = PlayerPrefs.GetInt("CarGift3");
		GiftData4 = PlayerPrefs.GetInt("CarGift4");
		GiftData5 = PlayerPrefs.GetInt("CarGift5");
		GiftData6 = PlayerPrefs.GetInt("CarGift6");
		GiftData7 = PlayerPrefs.GetInt("CarGift7");
            GiftData8 = PlayerPrefs.GetInt("CarGift8");
            GiftData9 = PlayerPrefs.GetInt("CarGift9");
            LangData = PlayerPrefs.GetInt("Language");

            FreeJuhangvar1 = PlayerPrefs.GetInt("FreeJuhang1");
            FreeJuhangvar2 = PlayerPrefs.GetInt("FreeJuhang2");




        if(LangData == 0)
        {
            Langmenu.SetActive(true);
        }

            
            sportsCars[SaveData].gameObject.SetActive(true);
			// Cars 1, 2, 3, 6, 7, 9 and 14 get no tint and keep the look they were authored with;
			// changeColor also skips them.
			if( SaveData == 1 || SaveData == 2 || SaveData == 3 || SaveData == 6 || SaveData == 7 || SaveData == 9 || SaveData == 14 )
			{

			}
            else if (SaveData == 10 )
            {
              // With FerrariCol set to 1 the saved palette number is ignored and entry 9 tints
              // body and doors, which is the same result changeColor gives for entry 8. Otherwise
              // the white materials and the carcolnum entry are used.
              if( FerrariCol == 1)
                {
                    FerrariMat.material = FerrariRed; 
                     FerrariMat1.material = FerrariRed; 
                     FerrariMat2.material = FerrariRed; 
                    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
                    sportsCars[SaveData].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[9].color;
                    sportsCars[SaveData].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[9].color;
                }
                else
                {
                           FerrariMat.material = FerrariWhite; 
                     FerrariMat1.material = FerrariWhite; 
                     FerrariMat2.material = FerrariWhite; 
                    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
                    sportsCars[SaveData].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
                    sportsCars[SaveData].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
                }  
                
            }
            else if( SaveData == 11 )
			{
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
                // Car 11's doors are tinted through material slot 1 under the LaFeDoorL and
                // LaFeDoorR parents, not slot 0. The paths and slots must match the model's
                // hierarchy and material order, and changeColor repeats them.
                sportsCars[SaveData].transform.Find("LaFeDoorL/Door_L").GetComponent<MeshRenderer>().materials[1].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("LaFeDoorR/Door_R").GetComponent<MeshRenderer>().materials[1].color = colorButtons[SaveData2].color;
              sportsCars[SaveData].transform.Find("Laferrari_Spoiler").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
			}
		    else if( SaveData == 2 )
			{
                Ginung.SetActive(false);
                Juhang.SetActive(false);    
			}
			  else if( SaveData == 12 )
			{
			    // Car 12 keeps its body under a Car child, hence the Car/body path. Ginung and
			    // Juhang are hidden for it here and again by the check after the chain.
			    sportsCars[SaveData].transform.Find("Car/body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
               Ginung.SetActive(false);
               Juhang.SetActive(false);    
			}
			else if( SaveData == 5 )
			{
                
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
			}
            else if( SaveData == 13 )
			{
                
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				// Car 13's upper doors use material slot 2; the spoiler uses slot 0.
				sportsCars[SaveData].transform.Find("Door_R_Up").GetComponent<MeshRenderer>().materials[2].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_L_Up").GetComponent<MeshRenderer>().materials[2].color  = colorButtons[SaveData2].color;
                 sportsCars[SaveData].transform.Find("Spoiler_Up").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
			}
           
            else if( SaveData == 15 )
			{
                
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				// Car 15 tints body, both doors and the CloseCar part. Car 16 below tints OpenCar
				// in that position, so the two share the same door paths.
				sportsCars[SaveData].transform.Find("DoorL2").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("DoorR").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
                sportsCars[SaveData].transform.Find("CloseCar").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
			}
             else if( SaveData == 16 )
			{
                
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("DoorL2").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("DoorR").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
                sportsCars[SaveData].transform.Find("OpenCar").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
			}
            
            else if( SaveData == 17 )
			{
                
			    // Car 17 tints body, the left door and the trunk only.
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Trunk").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
			}
              else if( SaveData == 18 )
			{
                
			    // Car 18 keeps its doors and Open2 under a U_MC01 child, so those paths go through
			    // it.
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("U_MC01/DoorL").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("U_MC01/DoorR").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
                sportsCars[SaveData].transform.Find("U_MC01/Open2").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
			}
            else if( SaveData == 8 )
			{
                
			    sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
				sportsCars[SaveData].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[SaveData2].color;
			}
            else
            {
                // Any car not listed, such as 0 or 4, has only its body child tinted.
                sportsCars[SaveData].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[SaveData2].color;
            }
            // Read after tinting and before the car spins, so CarSok can reset the car to its
            // starting heading.
            FirstCarRot = sportsCars[SaveData].transform.rotation;

            // index and Collorno now describe the restored car; every later handler starts from
            // these values.
            index = SaveData;
            Collorno = SaveData2;
            // Shown for every car except 2 and 12.
            if(SaveData != 12 && SaveData != 2)
            {
                Ginung.SetActive(true);
                Juhang.SetActive(true);
            }
            

    }

  



  /// <summary>
  /// Turns the active car about this manager's own up axis by rotationSpeed each frame. It pauses
  /// while any touch is on the screen and resumes when the last touch lifts.
  /// </summary>
  void Update()
   {
       if(Input.touchCount == 0 )
       {
        sportsCars[index].transform.Rotate(transform.up * rotationSpeed);
       }
      }





  /// <summary>
  /// Moves index forward by one, wrapping from the last car to 0. It carries the current spin over
  /// to the new car and sets the buttons and texts that car needs. Each branch sets visibility by
  /// itself, so a button a branch does not mention keeps the state the previous car left it in.
  /// </summary>
  public void showNextCar ()
    {     
      // Hidden up front; only the branches for locked gift cars turn it back on.
      GiftCarText.SetActive(false);
      
      ButtonSound.Play();
      // The heading is saved before the old car is deactivated, so the new car appears at the same
      // angle.
      lastCarRot = sportsCars[index].transform.rotation;
      sportsCars[index].gameObject.SetActive(false);
       // With 19 cars, for example, index 18 wraps to 0 here. This branch does not change
       // MouseOrbit.distance or SpoilerBtn; those checks sit in the other branch.
       if(index >= sportsCars.Length-1)
       {
         index = 0;
         sportsCars[index].gameObject.SetActive(true);
         sportsCars[index].transform.rotation = lastCarRot;
         colormenu.gameObject.SetActive(true);
         CarSelectOkBtn.gameObject.SetActive(true);
           OpenDoorBtn.gameObject.SetActive(false);
              SpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
            OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);
            

        }
       else
       {
           index++;
         sportsCars[index].gameObject.SetActive(true);
         sportsCars[index].transform.rotation = lastCarRot;
         
          // The cars with no palette get the OK button straight away, with the color panel and
          // every car-specific button hidden.
          if( index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 || index == 14)
          {


            colormenu.gameObject.SetActive(false);
			CarSelectOkBtn.gameObject.SetActive(true);
			OpenDoorBtn.gameObject.SetActive(false);
            LaferrariSpoilerBtn.gameObject.SetActive(false);
            OpenDoorBtnAven.gameObject.SetActive(false);
            OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
          }
		  else if(index == 10)
		  {
				colormenu.gameObject.SetActive(true);
               SpoilerBtn.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
				// Car 10 is selectable when its gift value is 7 or FreeJuhangvar1 is 1; otherwise
				// the OK button stays hidden, but the door button is still offered.
				if( GiftData == 7 || FreeJuhangvar1 == 1)
				{
					CarSelectOkBtn.gameObject.SetActive(true);
                // This writes back the stored value, with a default of 1 if the key is missing. A
                // missing key becomes 1 (red setup), while an existing 0 stays 0.
                PlayerPrefs.SetInt("FerrariCol",PlayerPrefs.GetInt("FerrariCol",1));
				}
				else
				{
					CarSelectOkBtn.gameObject.SetActive(false);
				}
				OpenDoorBtn.gameObject.SetActive(true);
               OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
		  }
         else if(index == 11)
         {
			  OpenDoorBtnLafe.gameObject.SetActive(true);
               LaferrariSpoilerBtn.gameObject.SetActive(true);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
            OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
            OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             // Car 11 unlocks at GiftData2 == 8. Until then GiftCarText replaces the OK button.
             if(GiftData2 == 8)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }
         }
         else if(index == 12)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
            OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             // Car 12 unlocks at GiftData3 == 9.
             if(GiftData3 == 9)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }
         else if(index == 13)
         {
             colormenu.gameObject.SetActive(true);
               OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(true);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(true);
             // Car 13 unlocks at GiftData5 == 11 and shows both its door and its spoiler button
             // whether or not it is unlocked.
             if(GiftData5 == 11)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }
         }
         else if(index == 15)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(true);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(true);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             // Car 15 unlocks at GiftData6 == 12 and shows its door and light buttons.
             if(GiftData6 == 12)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

         }
         else if(index == 16)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(true);
            LightBtnVeneno.gameObject.SetActive(false);
            OpenDoorBtnR8.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             // Car 16 unlocks at GiftData7 == 13 or FreeJuhangvar2 == 1. This branch never turns
             // GiftCarText on, so a locked car 16 shows only the missing OK button.
             if(GiftData7 == 13 || FreeJuhangvar2 == 1)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 
             }

         }
         else if(index == 17)
         {
             colormenu.gameObject.SetActive(true);
             // Set visible here, then the gift check below decides the final state: GiftData8 must
             // be 14.
             CarSelectOkBtn.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            OpenDoorBtnR8.gameObject.SetActive(false);
            GiftCarText.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);

             if(GiftData8 == 14)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

         }
         else if(index == 18)
         {
             colormenu.gameObject.SetActive(true);
             BtnCamaro.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            OpenDoorBtnR8.gameObject.SetActive(false);
            GiftCarText.SetActive(false);
           // GodCarText is shown first, then hidden again if GiftData9 is 15; this is the only car
           // using that text here.
           GodCarText.SetActive(true);

             if(GiftData9 == 15)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GodCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                GodCarText.SetActive(true);
             }

         }
         
         else if(index == 5)
         {
             
             // Car 5 unlocks at GiftData4 == 10 and shows its own door button.
             BtnCamaro.gameObject.SetActive(false);
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(true);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             if(GiftData4 == 10)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }

         else if(index == 8)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
			// Car 8 is always selectable and shows its own door button.
			OpenDoorBtnR8.gameObject.SetActive(true);
             CarSelectOkBtn.gameObject.SetActive(true);
             GiftCarText.SetActive(false);

            BtnCamaro.gameObject.SetActive(false);
         }
         else
         {
             // Any other car, such as 0 or 4, gets the color panel and the OK button, with the
             // car-specific buttons hidden.
             colormenu.gameObject.SetActive(true);
           
             CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            SpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);
         }


		  // Car 2 is framed from 8 units away and every other car from 4.5.
		  if(index == 2)
		  {
			  this.MouseOrbit.distance = 8;
		  }
		  else 
		  {
			  this.MouseOrbit.distance = 4.5f;
		  }


           
          // The spoiler button belongs to car 3 only. Car 3 is in the no-palette group, so this
          // check is the only place it turns on.
          if( index == 3)
          {
              SpoilerBtn.gameObject.SetActive(true);
          }
        else
        {
            SpoilerBtn.gameObject.SetActive(false);
        }


         }
         
     
      
    
    }




   

 /// <summary>
 /// Mirror of showNextCar that steps index back by one, wrapping from 0 to the last car. It carries
 /// the spin over and sets visibility per car in the same way.
 /// </summary>
 public void showPreviousCar ()
    {   
     GiftCarText.SetActive(false);
    
     ButtonSound.Play();
      lastCarRot = sportsCars[index].transform.rotation;
      sportsCars[index].gameObject.SetActive(false);

 // The wrap target is the last array position. It gets BtnCamaro and the gift-15 check that
 // showNextCar gives car 18.
 if(index <= 0)
       {
         index = sportsCars.Length-1;
         sportsCars[index].gameObject.SetActive(true);
          sportsCars[index].transform.rotation = lastCarRot;
         colormenu.gameObject.SetActive(true);
         BtnCamaro.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
        OpenDoorBtn.gameObject.SetActive(false);
        OpenDoorBtnAven.gameObject.SetActive(false);
        OpenDoorBtnLykan.gameObject.SetActive(false);
        OpenDoorBtnVeneno.gameObject.SetActive(false);
        OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
        OpenDoorBtnR8.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
            GiftCarText.SetActive(false);

            if(GiftData9 == 15)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                GodCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                GodCarText.SetActive(true);
             }

        }
       else
       {
           index--;
         sportsCars[index].gameObject.SetActive(true);
          sportsCars[index].transform.rotation = lastCarRot;
         // Both texts are reset before the branches, so only the locked gift cars below show one.
         GiftCarText.SetActive(false);
         GodCarText.SetActive(false);
         
          if( index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 || index == 14 )
          {
            colormenu.gameObject.SetActive(false);
			CarSelectOkBtn.gameObject.SetActive(true);
			OpenDoorBtn.gameObject.SetActive(false);
            OpenDoorBtnAven.gameObject.SetActive(false);
            OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
            LaferrariSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);
          }
		  else if(index == 10)
		  {
				colormenu.gameObject.SetActive(true);
			// Same unlock rule and FerrariCol write-back as in showNextCar for car 10.
			if( GiftData == 7 || FreeJuhangvar1 == 1 )
				{
					CarSelectOkBtn.gameObject.SetActive(true);
                PlayerPrefs.SetInt("FerrariCol",PlayerPrefs.GetInt("FerrariCol",1));
				}
				else
				{
					CarSelectOkBtn.gameObject.SetActive(false);
				}
				OpenDoorBtn.gameObject.SetActive(true);
               OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

		  }
         else if(index == 11)
         {
             colormenu.gameObject.SetActive(true);
			  OpenDoorBtnLafe.gameObject.SetActive(true);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(true);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);

             if(GiftData2 == 8)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

         }
         else if(index == 12)
         {
              colormenu.gameObject.SetActive(true);
             OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
            LaferrariSpoilerBtn.gameObject.SetActive(false);
             BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

             if(GiftData3 == 9)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }
         else if(index == 13)
         {
             colormenu.gameObject.SetActive(true);
               OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(true);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(true);
             BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

             if(GiftData5 == 11)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }
         }
         else if(index == 15)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(true);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(true);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);

             if(GiftData6 == 12)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

         }
         else if(index == 16)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
              OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnR8.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(true);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

            

            if(GiftData7 == 13 || FreeJuhangvar2 == 1)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                  
             }

         }
         
         else if(index == 17)
         {
            colormenu.gameObject.SetActive(true);
            CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
            OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            OpenDoorBtnR8.gameObject.SetActive(false);
            GiftCarText.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            GodCarText.SetActive(false);

             if(GiftData8 == 14)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

        }
         else if(index == 5)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(true);
            OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);
             if(GiftData4 == 10)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }
          else if(index == 8)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(true);
            LightBtnVeneno.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             CarSelectOkBtn.gameObject.SetActive(true);
             GiftCarText.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

         }
         else
         {
             colormenu.gameObject.SetActive(true);

             CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtn.gameObject.SetActive(false);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
			OpenDoorBtnR8.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             GodCarText.SetActive(false);

         }

		 // Same distance and spoiler rules as in showNextCar.
		 if(index == 2)
		  {
			  this.MouseOrbit.distance = 8;
		  }
		  else 
		  {
			  this.MouseOrbit.distance = 4.5f;
		  }

          if( index == 3)
          {
              SpoilerBtn.gameObject.SetActive(true);
          }
        else
        {
            SpoilerBtn.gameObject.SetActive(false);
        }

         }

    }




      /// <summary>
      /// Tints the active car with palette entry no and records it in Collorno. no must be a valid
      /// position in colorButtons. Nothing is saved here except car 10's material choice; carnum
      /// and carcolnum wait for CarSelectok.
      /// </summary>
      public void changeColor (int no)
    {
        ButtonSound.Play();  
        Collorno  = no;
          // The no-palette cars ignore the color, though Collorno was already updated above.
          if( index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 || index == 14 )
		  {
		
          }
		  else if( index == 10  )
          {
             
            // Entry 8 on car 10 switches to the red materials and tints with entry 9, not entry 8.
            // Any other entry uses the white materials and its own tint.
            if( no == 8 )
			{
				
                
                 FerrariMat.material = FerrariRed;
                     FerrariMat1.material = FerrariRed;
                     FerrariMat2.material = FerrariRed;
                      sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[9].color;
                    sportsCars[index].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[9].color;
                    sportsCars[index].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[9].color;
                     // Written at once, so Start restores the red or white setup even if the car
                     // is never confirmed.
                     PlayerPrefs.SetInt("FerrariCol",1);
			}
			else
			{
				
                  
                
                 FerrariMat.material = FerrariWhite;
                     FerrariMat1.material = FerrariWhite;
                     FerrariMat2.material = FerrariWhite;
                sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
                sportsCars[index].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[no].color;
                sportsCars[index].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color  = colorButtons[no].color;
                PlayerPrefs.SetInt("FerrariCol",0);
			}
            }
          else if(index == 15)
          {
           // The part paths and slots in the branches below match the ones Start uses for the same
           // car, so a restored car looks the same as one tinted here.
           sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("DoorR").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("DoorL2").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("CloseCar").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
         
          }
           else if(index == 16)
          {
              
           sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("DoorR").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("DoorL2").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
            sportsCars[index].transform.Find("OpenCar").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
         
          }
          else if(index == 11)
          {
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              // Slot 1 on car 11's doors, as in Start.
              sportsCars[index].transform.Find("LaFeDoorL/Door_L").GetComponent<MeshRenderer>().materials[1].color = colorButtons[no].color;
              sportsCars[index].transform.Find("LaFeDoorR/Door_R").GetComponent<MeshRenderer>().materials[1].color = colorButtons[no].color;
              

                sportsCars[index].transform.Find("Laferrari_Spoiler").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;

          }
           else if(index == 13)
          {
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_R_Up").GetComponent<MeshRenderer>().materials[2].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_L_Up").GetComponent<MeshRenderer>().materials[2].color = colorButtons[no].color;
               sportsCars[index].transform.Find("Spoiler_Up").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
         
           else if(index == 5)
          {
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
          else if(index == 8)
          {
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_R").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
           else if(index == 12)
          {
              sportsCars[index].transform.Find("Car/body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
           else if(index == 17)
          {
              
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Door_L").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("Trunk").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              
          }
           else if(index == 18)
          {
              
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("U_MC01/DoorL").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("U_MC01/DoorR").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
              sportsCars[index].transform.Find("U_MC01/Open2").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
          else
          {
              // Any car not listed has only its body tinted.
              sportsCars[index].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color = colorButtons[no].color;
          }
       
      }   



    /// <summary>
    /// First step into the orbit view: it shows the fade, then CamFade runs one second later.
    /// </summary>
    public void CarSelect()
    {
       ButtonSound.Play(); 
       FadeShowAni.SetActive(true);
      // Invoke looks the method up by its name string, so renaming CamFade without changing this
      // string stops the chain.
      Invoke("CamFade", 1f);
      
   
    }
     /// <summary>
     /// Opens a fixed external link through the platform's default URL handler.
     /// </summary>
     public void YoutubeGoMain()
    {
        ButtonSound.Play(); 
               Application.OpenURL("https://www.youtube.com/c/ExampleChannel");

    }

       /// <summary>
       /// Loads the IntroGod scene at once, with no button sound and nothing saved. The scene has
       /// to be included in the build for LoadScene to find it.
       /// </summary>
       public void GoGod()
    {
       
               SceneManager.LoadScene("IntroGod");

    }

       /// <summary>
       /// Opens a link chosen by the current car for cars 5, 10, 11, 12, 13, 15, 16 and 17. Any
       /// other car only plays the button sound.
       /// </summary>
       public void YoutubeGo()
    {
           ButtonSound.Play(); 
        if(index == 5)
        {
                Application.OpenURL("https://youtu.be/exampleVideo05"   );
        }
        else if(index == 11)
        {
                Application.OpenURL("https://youtu.be/exampleVideo11"   );
        }
          else if(index == 12)
        {
                Application.OpenURL("https://youtu.be/exampleVideo12"   );
        }
          else if(index == 13)
        {
                Application.OpenURL("https://youtu.be/exampleVideo13"   );
        }
          else if(index == 15)
        {
                Application.OpenURL("https://youtu.be/exampleVideo15"   );
        }
        else if(index == 17)
        {
                Application.OpenURL("https://youtu.be/exampleVideo17"   );
        }
        else if(index == 16)
        {
                Application.OpenURL("https://youtu.be/exampleVideo16"   );
        }
        else if(index == 10)
        {
                Application.OpenURL("https://youtu.be/exampleVideo10"   );
        }

    }



    /// <summary>
    /// Runs under the fade. It puts the camera back at its Start pose, hands control from
    /// cameramovetest to mouseorbit, swaps the menu for the showroom controls, starts the spin and
    /// schedules CamFade2.
    /// </summary>
    void CamFade()
    {


        DriverLicense1.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        DriverLicense2.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        // Disabling a MonoBehaviour does not stop its coroutines, so they are stopped first;
        // otherwise a running camera move could overwrite the restored pose.
        cameramovetest.StopAllCoroutines();
        maincamera.transform.position = CamPos;
    maincamera.transform.rotation = CamRot;
     cameramovetest.enabled = false;
     mouseorbit.enabled = true;
     mainmenu.SetActive(false);
     changebutton.SetActive(true);
     Carok.SetActive(true);
     GameName.SetActive(false);
    // CamFade2 hides the fade and sets the car's buttons one second later.
    Invoke("CamFade2", 1f);
    rotationSpeed = 0.05f;
        
    }

    /// <summary>
    /// Ends the entry fade and sets the button and text visibility for the car that was showing
    /// when the view opened, using the same rules as the switch handlers.
    /// </summary>
    void CamFade2()
    {
      FadeShowAni.SetActive(false);

         if( index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 || index == 14 )
          {

            
            colormenu.gameObject.SetActive(false);
			CarSelectOkBtn.gameObject.SetActive(true);
			OpenDoorBtn.gameObject.SetActive(false);
            LaferrariSpoilerBtn.gameObject.SetActive(false);
            LykanSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
          }
		  else if(index == 10)
		  {
            colormenu.gameObject.SetActive(true);
				// Car 10 uses the same unlock rule as in the switch handlers, but the FerrariCol
				// key is not touched here.
				if( GiftData == 7  || FreeJuhangvar1 == 1)
				{
					CarSelectOkBtn.gameObject.SetActive(true);
				}
				else
				{
					CarSelectOkBtn.gameObject.SetActive(false);
				} 
				OpenDoorBtn.gameObject.SetActive(true);
                OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
                LaferrariSpoilerBtn.gameObject.SetActive(false);
                BtnCamaro.gameObject.SetActive(false);
		  }
         else if(index == 11)
         {
             OpenDoorBtnLafe.gameObject.SetActive(true);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
            colormenu.gameObject.SetActive(true);
             LaferrariSpoilerBtn.gameObject.SetActive(true);
             // Gift checks for cars 11, 12, 13, 15, 16 and 5 follow, with the same fixed values
             // the switch handlers use.
             if(GiftData2 == 8)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }
         }
         else if(index == 12)
         {
             OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
              LykanSpoilerBtn.gameObject.SetActive(false);
             BtnCamaro.gameObject.SetActive(false);
             colormenu.gameObject.SetActive(true);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             if(GiftData3 == 9)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }
         else if(index == 13)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(true);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
           
              LykanSpoilerBtn.gameObject.SetActive(true);
             if(GiftData5 == 11)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }
         }
         else if(index == 15)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(true);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(true);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
             if(GiftData6 == 12)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                 GiftCarText.SetActive(true);
             }

         }
         else if(index == 16)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
               LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
              OpenDoorBtnVeneno_Roadster.gameObject.SetActive(true);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);

            if(GiftData7 == 13 || FreeJuhangvar2 == 1)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                
             }
             else
             {
                 CarSelectOkBtn.gameObject.SetActive(false);
                  
             }

         }
         else if(index == 17)
         {
            colormenu.gameObject.SetActive(true);
            CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            GiftCarText.SetActive(false);
          BtnCamaro.gameObject.SetActive(false);

        }
         else if(index == 18)
         {
            colormenu.gameObject.SetActive(true);
            CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtnLafe.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            GiftCarText.SetActive(false);
            BtnCamaro.gameObject.SetActive(true);

        }
         else if(index == 5)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(true);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             BtnCamaro.gameObject.SetActive(false);
             if(GiftData4 == 10)
             {
                 CarSelectOkBtn.gameObject.SetActive(true);
                 GiftCarText.SetActive(false);
             }
             else
             {
                GiftCarText.SetActive(true);
                 CarSelectOkBtn.gameObject.SetActive(false);
             }
         }
          else if(index == 8)
         {
             colormenu.gameObject.SetActive(true);
              OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
            OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             OpenDoorBtnR8.gameObject.SetActive(true);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
             OpenDoorBtn.gameObject.SetActive(false);
             CarSelectOkBtn.gameObject.SetActive(true);
             GiftCarText.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
         }
         else
         {
             colormenu.gameObject.SetActive(true);
             CarSelectOkBtn.gameObject.SetActive(true);
             OpenDoorBtn.gameObject.SetActive(false);
             OpenDoorBtnLafe.gameObject.SetActive(false);
             OpenDoorBtnAven.gameObject.SetActive(false);
             OpenDoorBtnLykan.gameObject.SetActive(false);
             OpenDoorBtnVeneno.gameObject.SetActive(false);
             OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
             LightBtnVeneno.gameObject.SetActive(false);
             LykanSpoilerBtn.gameObject.SetActive(false);
            BtnCamaro.gameObject.SetActive(false);
              LaferrariSpoilerBtn.gameObject.SetActive(false);
         }
		  // Same framing distance and spoiler rules as in the switch handlers.
		  if(index == 2)
		  {
			  this.MouseOrbit.distance = 8;
		  }
		  else 
		  {
			  this.MouseOrbit.distance = 4.5f;
		  }

          if( index == 3)
          {
              SpoilerBtn.gameObject.SetActive(true);
          }
        else
        {
            SpoilerBtn.gameObject.SetActive(false);
        }

    }

     /// <summary>
     /// Confirms the current car. It works out the palette position from the tint the body actually
     /// carries, saves car and color, hides every car button and starts the return chain through
     /// CarSok. For the no-palette cars nothing is read, so Collorno2 keeps its last value, which
     /// then overwrites Collorno before saving.
     /// </summary>
     public void CarSelectok()
    {
       ButtonSound.Play(); 
         
          
		  if( index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 || index == 14 )
		  {
		
          }
          else if( index == 12 )
          {
              
              
              // Car 12's body sits under Car/body, so its tint is read from there.
              colvalue = sportsCars[index].transform.transform.Find("Car/body").GetComponent<MeshRenderer>().materials[0].color.g; 
                       
           // The green channel is matched to a palette position through narrow ranges, and the
           // first match wins. For example, 0.8235 falls in the first range and gives 0, and
           // exactly 0 or 1 gives 8 or 9. If colorButtons colors change, these ranges must change
           // with them.
           if(colvalue > 0.823 && colvalue < 0.824)
                     {  
                      Collorno2 = 0;
                     }
                     else if (colvalue > 0.141 && colvalue < 0.142)
                     {   
                    Collorno2 = 1;
                     }
                      else if( colvalue> 0.725 && colvalue < 0.726)
                     {   
                    Collorno2 =2;
                     }

                     
                      else if( colvalue > 0.41 && colvalue < 0.49)
                     {   
                    Collorno2 = 3;
                     }


                      else if( colvalue > 0.073 && colvalue < 0.075)
                     {   
                    Collorno2 = 4;
                     }

                      else if(colvalue > 0.39 && colvalue < 0.4)
                     {   
                    Collorno2 = 5;
                     }

                      else if( colvalue > 0.615 && colvalue < 0.616)
                     {   
                    Collorno2 = 6;
                     }

                      else if( colvalue> 0.156 && colvalue < 0.157)
                     {   
                    Collorno2 = 7;
                     }
                      else if( colvalue == 0f)
                     {   
                    Collorno2 = 8;
                     }

                      else if( colvalue == 1f)
                     {   
                    Collorno2 = 9;
                     }
          }
          else
          {

          // Every other tintable car is read from its body child, slot 0, which is where
          // changeColor and Start put the tint.
          colvalue = sportsCars[index].transform.transform.Find("body").GetComponent<MeshRenderer>().materials[0].color.g; 
                       
           if(colvalue > 0.823 && colvalue < 0.824)
                     {  
                      Collorno2 = 0;
                     }
                     else if (colvalue > 0.141 && colvalue < 0.142)
                     {   
                    Collorno2 = 1;
                     }
                      else if( colvalue> 0.725 && colvalue < 0.726)
                     {   
                    Collorno2 =2;
                     }

                     
                      else if( colvalue > 0.41 && colvalue < 0.49)
                     {   
                    Collorno2 = 3;
                     }


                      else if( colvalue > 0.073 && colvalue < 0.075)
                     {   
                    Collorno2 = 4;
                     }

                      else if(colvalue > 0.39 && colvalue < 0.4)
                     {   
                    Collorno2 = 5;
                     }

                      else if( colvalue > 0.615 && colvalue < 0.616)
                     {   
                    Collorno2 = 6;
                     }

                      else if( colvalue> 0.156 && colvalue < 0.157)
                     {   
                    Collorno2 = 7;
                     }
                      else if( colvalue == 0f)
                     {   
                    Collorno2 = 8;
                     }

                      else if( colvalue == 1f)
                     {   
                    Collorno2 = 9;
                     }
          }
        // The value read from the body replaces the one changeColor recorded, so the saved color
        // is the one the car actually shows.
        Collorno = Collorno2;
       FadeShowAni.SetActive(true);
       // Runs after Collorno is set, so carcolnum gets the read-back value.
       savecardata();
      // CarSok runs after one second while the fade is up; the buttons below are hidden at once so
      // none can be pressed during the switch.
      Invoke("CarSok", 1f);
      colormenu.gameObject.SetActive(false);
      CarSelectOkBtn.gameObject.SetActive(false);
      OpenDoorBtn.gameObject.SetActive(false);
      OpenDoorBtnLafe.gameObject.SetActive(false);
      OpenDoorBtnAven.gameObject.SetActive(false);
      OpenDoorBtnLykan.gameObject.SetActive(false);
      OpenDoorBtnVeneno.gameObject.SetActive(false);
      OpenDoorBtnR8.gameObject.SetActive(false);
      BtnCamaro.gameObject.SetActive(false);
      OpenDoorBtnVeneno_Roadster.gameObject.SetActive(false);
      LightBtnVeneno.gameObject.SetActive(false);
      LykanSpoilerBtn.gameObject.SetActive(false);
      SpoilerBtn.gameObject.SetActive(false);
      LaferrariSpoilerBtn.gameObject.SetActive(false);
      GiftCarText.SetActive(false);
      
   
    }

    /// <summary>
    /// Runs under the fade. It restores the camera and the car's starting heading, hands control
    /// back to cameramovetest, shows the main menu, sets Ginung and Juhang for the chosen car,
    /// stops the spin and schedules CarSok2.
    /// </summary>
    void CarSok ()
    {
     
      maincamera.transform.position = CamPos;
    maincamera.transform.rotation = CamRot;
     // FirstCarRot comes from the car saved at Start, so a different car chosen in this session is
     // turned to that car's starting heading.
     sportsCars[index].transform.rotation = FirstCarRot;
     mouseorbit.enabled = false;
     cameramovetest.enabled = true;
     mainmenu.SetActive(true);
     GameName.SetActive(true);
     // Uses the same rule as the end of Start: hidden for cars 2 and 12 only.
     if(index == 12 || index == 2)
     {
         Ginung.SetActive(false);
         Juhang.SetActive(false);
     }
     else
     {
          Ginung.SetActive(true);
         Juhang.SetActive(true);
     }
     
     changebutton.SetActive(false);
     Carok.SetActive(false);
     Invoke("CarSok2", 1f);
     // Stops Update's spin for the menu view; CamFade sets it to 0.05 again on the next entry.
     rotationSpeed = 0f;
     SpoilerBtn.SetActive(false);
     LaferrariSpoilerBtn.SetActive(false);
     GiftCarText.SetActive(false);
    }

    /// <summary>
    /// Last step of the return chain: the two DriverLicense objects are turned back and the fade is
    /// hidden.
    /// </summary>
    void CarSok2()
    {
       DriverLicense1.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
      DriverLicense2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
      FadeShowAni.SetActive(false);
    }
       /// <summary>
       /// Writes index and Collorno under carnum and carcolnum, the keys Start reads. It is public,
       /// so it can also be called from outside the CarSelectok chain.
       /// </summary>
       public void savecardata ()
    {


         PlayerPrefs.SetInt("carnum",index);
         PlayerPrefs.SetInt("carcolnum",Collorno);

    }

}
