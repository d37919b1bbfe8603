/*
 * Drives one player vehicle from touch controls. Pedal and clutch handlers set the shared throttle
 * MotorInputTouch, the ramp factor MotorCo and the brake flag breakon. Update turns these into
 * brake torque, steering angles and motor torque on wheelFL/FR/RL/RR, then poses the visible
 * wheels. The model index SaveData, read in Awake from the PlayerPrefs key "carnum", chooses the
 * light textures or light objects, the visual wheel set and the torque rule; models 1 and 2 use
 * manual gears from imt6.GearNum. Gear, ignition and indicator state live in imt2, and a forward
 * raycast and collisions report through imt2.gamjumwin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class CarControleScriptAndroid : MonoBehaviour
{

	/// <summary>
	/// Must be 1 for accelenter to show any nitro effect. SaveData 5 needs nothing more, while the
	/// other models also need NitroChk == 1.
	/// </summary>
	public int NitroActive;

	/// <summary>
	/// 1 while the clutch is engaged: cluchienter sets it and cluchiexit clears it. Update reads it
	/// so the automatic clutch for SaveData 1 and 2 fires once rather than on every frame.
	/// </summary>
	public int cluchon;
	/// <summary>
	/// Speed fall-off factor for the manual-gear models, 1 - currentSpeed / gear limit. It
	/// multiplies motor torque, and gears 6 and 0 do not recompute it, so it keeps its last value
	/// there.
	/// </summary>
	public float SudongGear;
	/// <summary>
	/// Pedal mode: 1 for touch pedals, 2 for slide pedals, set by TouchPedal and SlidePedal. Only
	/// mode 1 lets accelenter set full throttle and lets Update drive brake torque and the MotorCo
	/// ramp.
	/// </summary>
	public int PedalChk;
	/// <summary>
	/// Drive layout for SaveData 17 and 18, reread from PlayerPrefs on every accelerator press. 1
	/// drives the rear wheels, 2 the front, and 0 or 3 all four. Any other value leaves the torques
	/// from the previous frame in place.
	/// </summary>
	public int TireWD;

	public GameObject TouchPedal1;
	public GameObject TouchPedal2;
	public GameObject SlidePedal1;
	public GameObject SlidePedal2;

	public GameObject ParkingSensor;

	public GameObject ParkingSensorFront;

	public Animator SpoilerAnim;

	/// <summary>
	/// Gate for the nitro effects of most models and for the spoiler animation of SaveData 3 in
	/// brakeenter and brakeexit.
	/// </summary>
	public int NitroChk;
	/// <summary>
	/// Scratch pose filled by WheelCollider.GetWorldPose and copied to the matching visual wheel.
	/// Each wheel overwrites it in turn, so after Update it holds the pose of the last wheel posed.
	/// </summary>
	public Vector3 pos11;
	public Quaternion quat11;
	/// <summary>
	/// Set to 1 after brakeenter plays the spoiler-up state, so brakeexit plays the down state only
	/// when the spoiler is up.
	/// </summary>
	public int SpoilerUp;

	public int FerrariCol;

	public GameObject Nitro;
	public GameObject NitroLafe;
	public GameObject NitroAven;
	public GameObject NitroLykan;
	public GameObject NitroVeneno;

	public GameObject NitroG70;

	public GameObject NitroCamaro;

	public Renderer FerrariMat;

	public Renderer FerrariMat1;
	public Renderer FerrariMat2;

	public Material FerrariRed;

	public Material FerrariWhite;

	public GameObject FerrariDoorBtn;
	public GameObject LaFerrariDoorBtn;
	public GameObject AvenDoorBtn;
	public GameObject BugattiSpoilerBtn;
	public GameObject LaFerrariSpoilerBtn;
	public GameObject LykanDoorBtn;
	public GameObject LykanSpoilerBtn;
	public GameObject VenenoDoorBtn;

	public GameObject VenenoLightBtn;
	public GameObject VenenoOpenCar;

	public GameObject VenenoCloseCar;
	public GameObject VenenoRSWinL;

	public GameObject VenenoRSWinR;

	public GameObject R8DoorBtn;

	public GameObject G70DoorBtn;

	public GameObject G70sunroofBtn;

	public GameObject G70trunkBtn;

	public GameObject G70spoBtn;

	public GameObject G70upBtn;

	public GameObject CamaroupBtn;

	public AudioSource EnginSound_1; //gap sound
	public AudioSource EnginSound_2; //high speed sounds
	public AudioSource EngAudioAcces; //Acceleration sounds

	/// <summary>
	/// Its velocity magnitude times 3 becomes currentSpeed during each Update.
	/// </summary>
	public Rigidbody rb;

	public UnityEngine.UI.Image AccelBTn; //accel button

	public UnityEngine.UI.Image BrakeBTn; //brake button

	public UnityEngine.UI.Image AccelBTn2; //accel button

	public UnityEngine.UI.Image BrakeBTn2; //brake button

	public UnityEngine.UI.Image CluchiBTn; //Cluchi button

	/// <summary>
	/// Disabled while the brake is held and enabled again in brakeexit.
	/// </summary>
	public UnityEngine.UI.Button BTN;

	public UnityEngine.UI.Image HandleObj;

	public Sprite Handle_1;

	public Sprite Handle_3;

	public Sprite Handle_4;

	public Sprite Handle_5;

	public Sprite Handle_6;

	public Sprite Handle_7;

	public Sprite Handle_8;

	public Sprite Handle_9;

	public Sprite Handle_10;

	public Sprite Handle_11;

	public Sprite Handle_12;

	public Sprite Handle_13;

	public Material CarMaterial_0;

	public Material CarMaterial_1;

	public Material CarMaterial_2;

	public Material CarMaterial_3;

	public Material CarMaterial_4;

	public Material CarMaterial_5;

	public Material CarMaterial_6;

	public Material CarMaterial_7;

	public Material CarMaterial_8;

	public Material CarMaterial_9;

	public GameObject CarMaterial_10L;

	public GameObject CarMaterial_10R;

	public GameObject CarMaterial_11;

	public GameObject CarMaterial_11L;

	public GameObject CarMaterial_11R;

	public GameObject CarMaterial_11C;

	public Material CarMaterial_12;

	public Material CarMaterial_14;

	public GameObject CarMaterial_15L;

	public GameObject CarMaterial_15R;

	public GameObject CarMaterial_15C;

	public Material CarMaterial_16;

	public Material CarMaterial_17;

	public GameObject PositionPark;

	public GameObject Position_Bus;

	public GameObject Navi2;

	public GameObject CarWheels; //front Wheels transform

	public GameObject SmCarWheels; //front Wheels transform

	public GameObject BusWheels; //front Wheels transform

	public GameObject New1Wheels; //front Wheels transform

	public GameObject New2Wheels; //front Wheels transform

	public GameObject K9Wheels; //front Wheels transform

	public GameObject FerrariWheels; //front Wheels transform

	public GameObject BugattiWheels; //front Wheels transform

	public GameObject AccentWheels; //front Wheels transform

	public GameObject LaFerrariWheels;

	public GameObject LamborAvenWheels;
	public GameObject LykanWheels;
	public GameObject SorentoWheels;
	public GameObject VenenoWheels;
	public GameObject TruckWheels;

	public GameObject G70Wheels;

	public GameObject CamaroWheels;

	public GameObject CarWheelsColl_1; //front Wheels collider
	public GameObject CarWheelsColl_2; //front Wheels collider
	public GameObject CarWheelsColl_3; //front Wheels collider
	public GameObject CarWheelsColl_4; //front Wheels collider

	public GameObject SmCarWheelsColl_1; //front Wheels collider
	public GameObject SmCarWheelsColl_2; //front Wheels collider
	public GameObject SmCarWheelsColl_3; //front Wheels collider
	public GameObject SmCarWheelsColl_4; //front Wheels collider

	public GameObject BusWheelsColl_1; //front Wheels collider
	public GameObject BusWheelsColl_2; //front Wheels collider
	public GameObject BusWheelsColl_3; //front Wheels collider
	public GameObject BusWheelsColl_4; //front Wheels collider

	public GameObject New1CarWheelsColl_1; //front Wheels collider
	public GameObject New1CarWheelsColl_2; //front Wheels collider
	public GameObject New1CarWheelsColl_3; //front Wheels collider
	public GameObject New1CarWheelsColl_4; //front Wheels collider

	public GameObject New2CarWheelsColl_1; //front Wheels collider
	public GameObject New2CarWheelsColl_2; //front Wheels collider
	public GameObject New2CarWheelsColl_3; //front Wheels collider
	public GameObject New2CarWheelsColl_4; //front Wheels collider

	public GameObject K9CarWheelsColl_1; //front Wheels collider
	public GameObject K9CarWheelsColl_2; //front Wheels collider
	public GameObject K9CarWheelsColl_3; //front Wheels collider
	public GameObject K9CarWheelsColl_4; //front Wheels collider

	public GameObject FerrariCarWheelsColl_1; //front Wheels collider
	public GameObject FerrariCarWheelsColl_2; //front Wheels collider
	public GameObject FerrariCarWheelsColl_3; //front Wheels collider
	public GameObject FerrariCarWheelsColl_4; //front Wheels collider

	public GameObject BugattiCarWheelsColl_1; //front Wheels collider
	public GameObject BugattiCarWheelsColl_2; //front Wheels collider
	public GameObject BugattiCarWheelsColl_3; //front Wheels collider
	public GameObject BugattiCarWheelsColl_4; //front Wheels collider

	public GameObject AccentCarWheelsColl_1; //front Wheels collider
	public GameObject AccentCarWheelsColl_2; //front Wheels collider
	public GameObject AccentCarWheelsColl_3; //front Wheels collider
	public GameObject AccentCarWheelsColl_4; //front Wheels collider

	public GameObject LaFerrariCarWheelsColl_1;
	public GameObject LaFerrariCarWheelsColl_2;
	public GameObject LaFerrariCarWheelsColl_3;

	public GameObject LaFerrariCarWheelsColl_4;

	public GameObject LamborAvenWheelsColl_1;

	public GameObject LamborAvenWheelsColl_2;

	public GameObject LamborAvenWheelsColl_3;

	public GameObject LamborAvenWheelsColl_4;

	public GameObject LykanWheelsColl_1;

	public GameObject LykanWheelsColl_2;

	public GameObject LykanWheelsColl_3;

	public GameObject LykanWheelsColl_4;

	public GameObject SorentoWheelsColl_1;

	public GameObject SorentoWheelsColl_2;

	public GameObject SorentoWheelsColl_3;

	public GameObject SorentoWheelsColl_4;

	public GameObject VenenoWheelsColl_1;
	public GameObject VenenoWheelsColl_2;
	public GameObject VenenoWheelsColl_3;
	public GameObject VenenoWheelsColl_4;

	public GameObject TruckWheelsColl_1;

	public GameObject TruckWheelsColl_2;

	public GameObject TruckWheelsColl_3;

	public GameObject TruckWheelsColl_4;

	public GameObject G70WheelsColl_1;
	public GameObject G70WheelsColl_2;

	public GameObject G70WheelsColl_3;

	public GameObject G70WheelsColl_4;

	public GameObject CamaroWheelsColl_1;

	public GameObject CamaroWheelsColl_2;

	public GameObject CamaroWheelsColl_3;

	public GameObject CamaroWheelsColl_4;

	public GameObject DownCamera; //여기부터 룸미러

	public GameObject BackMirror;

	public GameObject SideMirrorL;

	public GameObject SideMirrorR;

	/// <summary>
	/// These four colliders are the ones that receive torque, brakes and steering. The per-model
	/// collider sets below are used only to pose the visible wheels.
	/// </summary>
	public WheelCollider wheelFL; //Front Left Wheel

	public WheelCollider wheelFR; //Front Right Wheel

	public WheelCollider wheelRL; //Rear Left  Wheel

	public WheelCollider wheelRR; //Rear Right Wheel

	public WheelCollider wheelFL_Bus; //Front Left Wheel

	public WheelCollider wheelFR_Bus; //Front Right Wheel

	public WheelCollider wheelRL_Bus; //Rear Left  Wheel

	public WheelCollider wheelRR_Bus; //Rear Right Wheel

	public WheelCollider wheelFL_Cars; //Front Left Wheel

	public WheelCollider wheelFR_Cars; //Front Right Wheel

	public WheelCollider wheelRL_Cars; //Rear Left  Wheel

	public WheelCollider wheelRR_Cars; //Rear Right Wheel


	public WheelCollider wheelFL_SmCars; //Front Left Wheel

	public WheelCollider wheelFR_SmCars; //Front Right Wheel

	public WheelCollider wheelRL_SmCars; //Rear Left  Wheel

	public WheelCollider wheelRR_SmCars; //Rear Right Wheel

	public WheelCollider wheelFL_New1Car; //Front Left Wheel

	public WheelCollider wheelFR_New1Car; //Front Right Wheel

	public WheelCollider wheelRL_New1Car; //Rear Left  Wheel

	public WheelCollider wheelRR_New1Car; //Rear Right Wheel

	public WheelCollider wheelFL_New2Car; //Front Left Wheel

	public WheelCollider wheelFR_New2Car; //Front Right Wheel

	public WheelCollider wheelRL_New2Car; //Rear Left  Wheel

	public WheelCollider wheelRR_New2Car; //Rear Right Wheel

	public WheelCollider wheelFL_K9Car; //Front Left Wheel

	public WheelCollider wheelFR_K9Car; //Front Right Wheel

	public WheelCollider wheelRL_K9Car; //Rear Left  Wheel

	public WheelCollider wheelRR_K9Car; //Rear Right Wheel

	public WheelCollider wheelFL_FerrariCar; //Front Left Wheel

	public WheelCollider wheelFR_FerrariCar; //Front Right Wheel

	public WheelCollider wheelRL_FerrariCar; //Rear Left  Wheel

	public WheelCollider wheelRR_FerrariCar; //Rear Right Wheel

	public WheelCollider wheelFL_BugattiCar; //Front Left Wheel

	public WheelCollider wheelFR_BugattiCar; //Front Right Wheel

	public WheelCollider wheelRL_BugattiCar; //Rear Left  Wheel

	public WheelCollider wheelRR_BugattiCar; //Rear Right Wheel

	public WheelCollider wheelFL_AccentCar; //Front Left Wheel

	public WheelCollider wheelFR_AccentCar; //Front Right Wheel

	public WheelCollider wheelRL_AccentCar; //Rear Left  Wheel

	public WheelCollider wheelRR_AccentCar; //Rear Right Wheel

	public WheelCollider wheelFL_LaFerrariCar;
	public WheelCollider wheelFR_LaFerrariCar;
	public WheelCollider wheelRL_LaFerrariCar;
	public WheelCollider wheelRR_LaFerrariCar;
	public WheelCollider wheelFL_LamborAvenCars;
	public WheelCollider wheelFR_LamborAvenCars;

	public WheelCollider wheelRL_LamborAvenCars;
	public WheelCollider wheelRR_LamborAvenCars;
	public WheelCollider wheelFL_LykanCars;
	public WheelCollider wheelFR_LykanCars;

	public WheelCollider wheelRL_LykanCars;

	public WheelCollider wheelRR_LykanCars;

	public WheelCollider wheelFL_SorentoCars;

	public WheelCollider wheelFR_SorentoCars;

	public WheelCollider wheelRL_SorentoCars;

	public WheelCollider wheelRR_SorentoCars;

	public WheelCollider wheelFL_VenenoCars;
	public WheelCollider wheelFR_VenenoCars;
	public WheelCollider wheelRL_VenenoCars;
	public WheelCollider wheelRR_VenenoCars;

	public WheelCollider wheelFL_TruckCars;

	public WheelCollider wheelFR_TruckCars;

	public WheelCollider wheelRL_TruckCars;

	public WheelCollider wheelRR_TruckCars;

	public WheelCollider wheelFL_G70Cars;
	public WheelCollider wheelFR_G70Cars;
	public WheelCollider wheelRL_G70Cars;
	public WheelCollider wheelRR_G70Cars;

	public WheelCollider wheelFL_CamaroCars;

	public WheelCollider wheelFR_CamaroCars;

	public WheelCollider wheelRL_CamaroCars;

	public WheelCollider wheelRR_CamaroCars;

	/// <summary>
	/// Visual wheels for SaveData 8 and for any model the per-model branches in Update do not
	/// match. WheelPosition writes here for every model except 2 and 4.
	/// </summary>
	public UnityEngine.Transform wheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform wheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform wheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform wheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform SmwheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform SmwheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform SmwheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform SmwheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform wheelFLTrans_Bus; //Front Left Wheel Transform

	public UnityEngine.Transform wheelFRTrans_Bus; //Front Right Wheel Transform

	public UnityEngine.Transform wheelRLTrans_Bus; //Rear Left Transform

	public UnityEngine.Transform wheelRRTrans_Bus; //Rear Right Transform

	public UnityEngine.Transform New1wheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform New1wheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform New1wheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform New1wheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform New2wheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform New2wheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform New2wheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform New2wheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform K9wheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform K9wheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform K9wheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform K9wheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform FerrariwheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform FerrariwheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform FerrariwheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform FerrariwheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform BugattiwheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform BugattiwheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform BugattiwheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform BugattiwheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform AccentwheelFLTrans; //Front Left Wheel Transform

	public UnityEngine.Transform AccentwheelFRTrans; //Front Right Wheel Transform

	public UnityEngine.Transform AccentwheelRLTrans; //Rear Left Transform

	public UnityEngine.Transform AccentwheelRRTrans; //Rear Right Transform

	public UnityEngine.Transform LaFerrariwheelFLTrans;

	public UnityEngine.Transform LaFerrariwheelFRTrans;

	public UnityEngine.Transform LaFerrariwheelRLTrans;

	public UnityEngine.Transform LaFerrariwheelRRTrans;

	public UnityEngine.Transform LamborAvenwheelFLTrans;

	public UnityEngine.Transform LamborAvenwheelFRTrans;

	public UnityEngine.Transform LamborAvenwheelRLTrans;

	public UnityEngine.Transform LamborAvenwheelRRTrans;

	public UnityEngine.Transform LykanwheelFLTrans;

	public UnityEngine.Transform LykanwheelFRTrans;

	public UnityEngine.Transform LykanwheelRLTrans;

	public UnityEngine.Transform LykanwheelRRTrans;

	public UnityEngine.Transform SorentowheelFLTrans;

	public UnityEngine.Transform SorentowheelFRTrans;

	public UnityEngine.Transform SorentowheelRLTrans;

	public UnityEngine.Transform SorentowheelRRTrans;

	public UnityEngine.Transform VenenowheelFLTrans;
	public UnityEngine.Transform VenenowheelFRTrans;
	public UnityEngine.Transform VenenowheelRLTrans;
	public UnityEngine.Transform VenenowheelRRTrans;

	public UnityEngine.Transform TruckwheelFLTrans;

	public UnityEngine.Transform TruckwheelFRTrans;

	public UnityEngine.Transform TruckwheelRLTrans;

	public UnityEngine.Transform TruckwheelRRTrans;

	public UnityEngine.Transform G70wheelFLTrans;
	public UnityEngine.Transform G70wheelFRTrans;
	public UnityEngine.Transform G70wheelRLTrans;
	public UnityEngine.Transform G70wheelRRTrans;

	public UnityEngine.Transform CamarowheelFLTrans;

	public UnityEngine.Transform CamarowheelFRTrans;

	public UnityEngine.Transform CamarowheelRLTrans;

	public UnityEngine.Transform CamarowheelRRTrans;

	/// <summary>
	/// Armed (1) once the front-left steer angle passes 4.7 degrees. Returning under 1 degree
	/// disarms it and schedules WayLightChk2.
	/// </summary>
	public int wheelAngleChk;

	/// <summary>
	/// Filled by SetValues. The first two copy the rear-right grip; the slip pair holds the low
	/// stiffness values 0.04 and 0.08, which can be passed to SetSlip.
	/// </summary>
	private float mySidewayFriction;
	private float myForwardFriction;
	private float slipSidewayFriction;
	private float slipForwardFriction;
	public float lowestSteerAtSpeed = 50;
	public float lowSpeedSteerAngel = 10;
	public float highSpeedSteerAngel = 1;
	public float decellarationSpeed = 200;
	public float maxTorque = 200;
	/// <summary>
	/// Rounded, non-negative speed read by the handlers and thresholds: 10 for the clutch, 60 for
	/// the spoiler, and 2 and 5 for the sensor and crash checks. currentSpeedB holds the same
	/// quantity unrounded.
	/// </summary>
	public float currentSpeed;
	public float currentSpeedB;
	public float topSpeed = 400;
	public float maxReverseSpeed = 50;
	public GameObject backLightObject1;
	public Renderer BackLigRender1;
	public AudioSource AudioAcces;
	public AudioSource CarCrash;
	public GameObject backLightObject2;
	/// <summary>
	/// Vehicle model index, assigned only in Awake from PlayerPrefs "carnum" (0 when the key is
	/// absent). Nearly every branch in this class switches on it, and values 1 and 2 take the
	/// manual-gear torque path.
	/// </summary>
	private int SaveData;
	private int SaveData2;
	public Material idleLightMaterial;
	public Material brakeLightMaterial;
	public Material reverseLightMaterial;
	public GameObject Audi_LO;
	public Texture idleLig;
	public Texture brakeLig;
	public Texture reverseLig;

	public GameObject Truck_LO;
	public Texture TruckidleLig;
	public Texture TruckbrakeLig;
	public Texture TruckreverseLig;

	public GameObject Bus_LO;
	public Texture BusidleLig;
	public Texture BusbrakeLig;
	public Texture BusreverseLig;

	public GameObject Accent_LO;
	public Texture AccentidleLig;
	public Texture AccentbrakeLig;
	public Texture AccentreverseLig;

	public GameObject Spark_LO;
	public Texture SparkidleLig;
	public Texture SparkbrakeLig;
	public Texture SparkreverseLig;

	public GameObject LamboSentena_LO;
	public Texture NewCar_2_idleLig;
	public Texture NewCar_2_brakeLig;
	public Texture NewCar_2_reverseLig;

	public GameObject Carnival_LO;
	public Texture NewCar_1_idleLig;
	public Texture NewCar_1_brakeLig;
	public Texture NewCar_1_reverseLig;

	public GameObject LamborAven_LO;
	public Texture LamboridleLig;
	public Texture LamborbrakeLig;
	public Texture LamborreverseLig;

	public GameObject K9_LO;
	public Texture K9_idleLig;
	public Texture K9_brakeLig;
	public Texture K9_reverseLig;

	public GameObject Lykan_LO;
	public Texture Lykan_idleLig;
	public Texture Lykan_brakeLig;
	public Texture Lykan_reverseLig;

	public GameObject Sorento_LO;
	public Texture Sorento_idleLig;
	public Texture Sorento_brakeLig;
	public Texture Sorento_reverseLig;

	public GameObject Veneno_LO;
	public Texture Veneno_idleLig;
	public Texture Veneno_brakeLig;
	public Texture Veneno_reverseLig;

	public GameObject G70_LO;
	public Texture G70_idleLig;
	public Texture G70_brakeLig;
	public Texture G70_reverseLig;

	public GameObject Camaro_LO;
	public Texture Camaro_idleLig;
	public Texture Camaro_brakeLig;
	public Texture Camaro_reverseLig;

	public bool braked;
	/// <summary>
	/// 1 while the brake control is held. It is copied into imt2.breakon so both components agree.
	/// Update reads it for brake torque, the steering return speed and the automatic clutch.
	/// </summary>
	public int breakon;
	public float maxBrakeTorque = 300;

	public Texture2D speedOMeterDial; //texture for the background of speedometer
	public Texture2D speedOMeterPointer; //texture for the image that the pointer will be 
	/// <summary>
	/// Speed thresholds for EngineSound in ascending order. Each pair of neighbours bounds one
	/// gear's pitch band.
	/// </summary>
	public int[] gearRatio;
	/// <summary>
	/// Index of the first threshold above currentSpeed, written by EngineSound. It is left
	/// unchanged when the speed is past the last threshold.
	/// </summary>
	public int gear;

	public GameObject spark;

	/// <summary>
	/// Signed throttle set by the pedal and clutch handlers: 1 driving in D, -0.4 in R, 0.1 or
	/// -0.07 as creep after release, 0.2 from the clutch, and 0 in N. Update multiplies it with
	/// maxTorque and MotorCo.
	/// </summary>
	public float MotorInputTouch;
	public int MotorSwitch;
	/// <summary>
	/// Brake torque applied to all four wheels on each frame the brake is released in touch-pedal
	/// mode.
	/// </summary>
	public float brakePower;
	/// <summary>
	/// Accumulated rear-left wheel rotation in degrees, growing by rpm * 6 per second.
	/// </summary>
	public float spinAngle;

	/// <summary>
	/// 0 makes accelenter and accelexit use their D branch; 1 makes them use their R branch.
	/// </summary>
	public int gearRwork;

	public GameObject SliderT;

	public float handleval;
	public UnityEngine.UI.Slider SliderObj;

	/// <summary>
	/// Holds the gear and ignition state this script reads: keyswnum (1 in the branches marked on),
	/// slider.value (0, 1, 2, 3 in the P, R, N, D branches), sidegearswnum, breakon and the
	/// indicator flags.
	/// </summary>
	public GearSwich imt2;

	/// <summary>
	/// Supplies GearNum, the manual gear that Update reads as 0 to 6 for SaveData 1 and 2.
	/// </summary>
	public virtualjoystick imt6;

	/// <summary>
	/// Steering input: Update reads wheelAngle and writes wheelReleasedSpeed.
	/// </summary>
	public SteeringWheel imt3;

	public SceneJuhang imt4;

	public Vector3 pos;
	public RaycastHit hit;
	/// <summary>
	/// Sideways offset of the sensor ray's origin along transform.right; sensorLength is the ray's
	/// reach in world units.
	/// </summary>
	public float frontSensorSideDistance;
	public float sensorLength = 10;
	public float mytimer;

	public RectTransform MiniMapPoint;

	public UnityEngine.UI.Image MiniMapPointImg;

	/// <summary>
	/// Direction of the minimap marker pulse: 1 fades the green channel down, 0 fades it up.
	/// </summary>
	public int mytimerAni;

	public GameObject[] carnum;

	public UnityEngine.UI.Image[] colorButtons;

	public GameObject SliderTBack;
	public GameObject SliderTBack2;

	public GameObject Lens_flare_RR;

	public GameObject Lens_flare_RL;

	public GameObject Lens_flare_FR;

	public GameObject Lens_flare_FL;

	public Texture CarSignNameG;

	/// <summary>
	/// Throttle ramp multiplier in motor torque. Under full input it grows by 0.08 per frame toward
	/// 0.8. It is fixed at 0.5 for creep, set to 0.8 by the clutch and zeroed when the accelerator
	/// is released.
	/// </summary>
	public float MotorCo;

	public int SceneCheckv;

	/// <summary>
	/// Must be 1 for FixedUpdate to run the forward sensor.
	/// </summary>
	public int TagVar;

	/// <summary>
	/// Reads the model index in Awake, before any Update, so every handler sees it.
	/// PlayerPrefs.GetInt returns 0 for a missing key, which selects the SaveData 0 branches.
	/// </summary>
	public virtual void Awake()
	{
		SaveData = PlayerPrefs.GetInt("carnum");
	}

	/// <summary>
	/// Places the rear mirror, both side mirrors and DownCamera at fixed local offsets.
	/// Transform.localPosition returns a Vector3 value, so each axis is written through a copy. The
	/// three writes per object together set one full position.
	/// </summary>
	public virtual void timeinvoke()
	{

		var mypos = BackMirror.transform.localPosition;
		mypos.x = 0;
		BackMirror.transform.localPosition = mypos;


		var mypos2 = BackMirror.transform.localPosition;
		mypos2.y = 0.461f;
		BackMirror.transform.localPosition = mypos2;

		var mypos3 = BackMirror.transform.localPosition;
		mypos3.z = -1.619f;
		BackMirror.transform.localPosition = mypos3;

		var mypos1L = SideMirrorL.transform.localPosition;
		mypos1L.x = -0.895f;
		SideMirrorL.transform.localPosition = mypos1L;

		var mypos2L = SideMirrorL.transform.localPosition;
		mypos2L.y = 0.217f;
		SideMirrorL.transform.localPosition = mypos2L;

		var mypos3L = SideMirrorL.transform.localPosition;
		mypos3L.z = 0.21f;
		SideMirrorL.transform.localPosition = mypos3L;

		var mypos1R = SideMirrorR.transform.localPosition;
		mypos1R.x = 0.912f;
		SideMirrorR.transform.localPosition = mypos1R;

		var mypos2R = SideMirrorR.transform.localPosition;
		mypos2R.y = 0.217f;
		SideMirrorR.transform.localPosition = mypos2R;

		var mypos3R = SideMirrorR.transform.localPosition;
		mypos3R.z = 0.221f;
		SideMirrorR.transform.localPosition = mypos3R;

		var mypos1Down = DownCamera.transform.localPosition;
		mypos1Down.x = -0.298f;
		DownCamera.transform.localPosition = mypos1Down;

		var mypos2Down = DownCamera.transform.localPosition;
		mypos2Down.y = 0.377f;
		DownCamera.transform.localPosition = mypos2Down;

		var mypos3Down = DownCamera.transform.localPosition;
		mypos3Down.z = 0.11f;
		DownCamera.transform.localPosition = mypos3Down;


	}

	/// <summary>
	/// Reads stiffness from wheelRR only, so wheelRR must be assigned before this runs.
	/// </summary>
	public virtual void SetValues()
	{
		myForwardFriction = wheelRR.forwardFriction.stiffness;
		mySidewayFriction = wheelRR.sidewaysFriction.stiffness;
		slipForwardFriction = 0.04f;
		slipSidewayFriction = 0.08f;
	}

	/// <summary>
	/// Press handler for the accelerator. A red channel of 0.3 darkens both accelerator images as
	/// pressed feedback. Throttle changes only when the ignition, gear slider and side gear switch
	/// agree with gearRwork.
	/// </summary>
	public virtual void accelenter()
	{
		TireWD = PlayerPrefs.GetInt("TireWD");
		var myc = AccelBTn.color;
		myc.r = 0.3f;
		AccelBTn.color = myc;

		var myc2 = AccelBTn2.color;
		myc2.r = 0.3f;
		AccelBTn2.color = myc2;

		// D branch: needs gearRwork 0, ignition on, slider at 3 and sidegearswnum 1. The throttle
		// is raised to 1 only in touch-pedal mode.
		if (gearRwork == 0 && imt2.keyswnum == 1 && imt2.slider.value == 3 && imt2.sidegearswnum == 1)//D
		{
			if (PedalChk == 1)

				MotorInputTouch = 1;
			// SaveData 5 shows its effect with NitroActive alone. The other models also need
			// NitroChk, and the chain picks one effect object per model (11, 3, 13, 15, 17, 18);
			// any other model shows none.
			if (NitroActive == 1)
			{
				if (SaveData == 5)
					NitroAven.SetActive(true);
				if (NitroChk == 1)
					if (imt2.slider.value == 3 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)
						if (SaveData == 11)
							NitroLafe.SetActive(true);

						else if (SaveData == 3)
							Nitro.SetActive(true);

						else if (SaveData == 13)
							NitroLykan.SetActive(true);

						else if (SaveData == 15)
							NitroVeneno.SetActive(true);
						else if (SaveData == 17)
							NitroG70.SetActive(true);
						else if (SaveData == 18)
							NitroCamaro.SetActive(true);
			}
		}

		else if (gearRwork == 1 && imt2.keyswnum == 1 && imt2.slider.value == 1 && imt2.sidegearswnum == 1)//R
			MotorInputTouch = -0.4f;

		// Neutral runs after both branches and overrides them whenever the ignition is on, even if
		// neither branch above ran.
		if (imt2.slider.value == 2 && imt2.keyswnum == 1)//N
			MotorInputTouch = 0;
	}

	/// <summary>
	/// Release handler. Resetting MotorCo makes the next full press start its ramp from 0. Every
	/// nitro effect that accelenter may have shown is hidden.
	/// </summary>
	public virtual void accelexit()
	{
		var myc = AccelBTn.color;
		myc.r = 1;
		AccelBTn.color = myc;

		var myc2 = AccelBTn2.color;
		myc2.r = 1;
		AccelBTn2.color = myc2;
		MotorCo = 0;

		if (SaveData == 5)
			NitroAven.SetActive(false);

		if (NitroChk == 1)
			if (SaveData == 11)
				NitroLafe.SetActive(false);

			else if (SaveData == 3)
				Nitro.SetActive(false);

			else if (SaveData == 13)
				NitroLykan.SetActive(false);

			else if (SaveData == 15)
				NitroVeneno.SetActive(false);
			else if (SaveData == 17)
				NitroG70.SetActive(false);
			else if (SaveData == 18)
				NitroCamaro.SetActive(false);


		// On release in D, or in R below, most models keep a small creep input of 0.1 forward or
		// -0.07 backward; SaveData 1 and 2 get 0. Update then pins MotorCo at 0.5, so with
		// maxTorque 200 each wheel gets 200 * 0.1 * 0.5 = 10.
		if (gearRwork == 0 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)//D
		{
			if (SaveData == 1 || SaveData == 2)
				MotorInputTouch = 0;
			else
				MotorInputTouch = 0.1f;
		}

		else if (gearRwork == 1 && imt2.keyswnum == 1 && imt2.sidegearswnum == 1)//R
		{
			if (SaveData == 1 || SaveData == 2)
				MotorInputTouch = 0;
			else
				MotorInputTouch = -0.07f;
		}

		// Neutral wins over the creep values set above.
		if (imt2.slider.value == 2)//N
			MotorInputTouch = 0;
	}

	/// <summary>
	/// Clutch press. Below speed 10, in manual gear 1 or 2 with the engine on, it sets
	/// MotorInputTouch 0.2 and MotorCo 0.8. Update changes MotorCo only for inputs of ±1 or the
	/// creep values, so MotorCo stays at 0.8. For SaveData 1 in gear 1 at rest that gives 300 * 0.2
	/// * 0.8 * 1 = 48 torque per wheel.
	/// </summary>
	public virtual void cluchienter()
	{
		cluchon = 1;
		SliderTBack2.SetActive(false);

		var myc = CluchiBTn.color;
		myc.r = 0.3f;
		CluchiBTn.color = myc;

		if (currentSpeed <= 10)
			if (imt6.GearNum == 1 || imt6.GearNum == 2)
				if (imt2.keyswnum == 1 && imt2.sidegearswnum == 1)//D
				{
					MotorInputTouch = 0.2f;
					MotorCo = 0.8f;
				}
	}

	/// <summary>
	/// Clutch release. It drops MotorCo only under the same low-speed gear 1 or 2 condition. After
	/// calling imt2.updategear() it sets the tail-light texture of SaveData 1 and 2 from the
	/// slider: the reverse texture for 1, the idle texture for 0, 2 and 3. Other models are not
	/// touched here.
	/// </summary>
	public virtual void cluchiexit()
	{
		cluchon = 0;
		SliderTBack2.SetActive(true);

		if (currentSpeed <= 10)
		{

			if (imt6.GearNum == 1 || imt6.GearNum == 2)
				if (imt2.keyswnum == 1 && imt2.sidegearswnum == 1)//D
					MotorCo = 0;
		}

		var myc = CluchiBTn.color;
		myc.r = 1;
		CluchiBTn.color = myc;

		// Runs before the slider is read, so the textures below follow whatever gear state
		// updategear leaves.
		imt2.updategear();

		if (imt2.slider.value == 3)//D
		{
			if (SaveData == 1)
				CarMaterial_1.mainTexture = TruckidleLig;
			else if (SaveData == 2)
				CarMaterial_2.mainTexture = BusidleLig;
		}
		if (imt2.slider.value == 1)//R
		{
			if (SaveData == 1)
				CarMaterial_1.mainTexture = TruckreverseLig;
			else if (SaveData == 2)
				CarMaterial_2.mainTexture = BusreverseLig;
		}
		if (imt2.slider.value == 2)//N
		{
			if (SaveData == 1)
				CarMaterial_1.mainTexture = TruckidleLig;
			else if (SaveData == 2)
				CarMaterial_2.mainTexture = BusidleLig;
		}
		if (imt2.slider.value == 0)//P
		{
			if (SaveData == 1)
				CarMaterial_1.mainTexture = TruckidleLig;
			else if (SaveData == 2)
				CarMaterial_2.mainTexture = BusidleLig;
		}
	}

	/// <summary>
	/// Brake press. For SaveData 1 and 2 near standstill with imt2.keyswnum 0, it engages the
	/// clutch first. While braking, the accelerator Button is disabled and SliderObj enabled.
	/// breakon is set here and mirrored in imt2.
	/// </summary>
	public virtual void brakeenter()
	{
		if (SaveData == 1 || SaveData == 2)
			if (currentSpeed <= 10 && imt2.keyswnum == 0)//N
				cluchienter();

		var myc = BrakeBTn.color;
		myc.r = 0.3f;
		BrakeBTn.color = myc;

		var myc2 = BrakeBTn2.color;
		myc2.r = 0.3f;
		BrakeBTn2.color = myc2;
		BTN.enabled = false;
		SliderObj.enabled = true;

		breakon = 1;
		imt2.breakon = 1;

		// Brake lights change only with the ignition on. Most models swap their material's
		// mainTexture. Models 10, 11, 15 and 16 activate separate light objects, and SaveData 3
		// activates CarMaterial_11 and may raise the spoiler. No branch covers 12.
		if (imt2.keyswnum == 1)//on
		{
			if (SaveData == 0)//accent
				CarMaterial_0.mainTexture = AccentbrakeLig;

			if (SaveData != 0)
				if (SaveData == 1)
					CarMaterial_1.mainTexture = TruckbrakeLig;
				else if (SaveData == 2)
					CarMaterial_2.mainTexture = BusbrakeLig;
				else if (SaveData == 3)
				{
					CarMaterial_11.SetActive(true);

					// The spoiler goes up only at speed 60 or more with NitroChk set. SpoilerUp
					// records it for brakeexit.
					if (NitroChk == 1 && currentSpeed >= 60)
					{
						SpoilerUp = 1;
						SpoilerAnim.Play("Bugatti_spoiler_UpUp");
					}
				}

				else if (SaveData == 4)
					CarMaterial_4.mainTexture = SparkbrakeLig;

				else if (SaveData == 5)
					CarMaterial_5.mainTexture = LamborbrakeLig;

				else if (SaveData == 6)
					CarMaterial_6.mainTexture = NewCar_1_brakeLig;
				else if (SaveData == 7)
					CarMaterial_7.mainTexture = NewCar_2_brakeLig;
				else if (SaveData == 8)
					CarMaterial_8.mainTexture = brakeLig;

				else if (SaveData == 9)
					CarMaterial_9.mainTexture = K9_brakeLig;

				else if (SaveData == 10)
				{
					CarMaterial_10L.SetActive(true);
					CarMaterial_10R.SetActive(true);
				}

				else if (SaveData == 11)
				{
					CarMaterial_11L.SetActive(true);
					CarMaterial_11R.SetActive(true);
					CarMaterial_11C.SetActive(true);
				}

				else if (SaveData == 13)
					CarMaterial_12.mainTexture = Lykan_brakeLig;
				else if (SaveData == 14)
					CarMaterial_14.mainTexture = Sorento_brakeLig;

				else if (SaveData == 15 || SaveData == 16)
				{
					CarMaterial_15L.SetActive(true);
					CarMaterial_15R.SetActive(true);
					CarMaterial_15C.SetActive(true);
				}

				else if (SaveData == 17)
					CarMaterial_16.mainTexture = G70_brakeLig;

				else if (SaveData == 18)
					CarMaterial_17.mainTexture = Camaro_brakeLig;

			// Braking with the ignition on unlocks the gear slider and hides GearMessage.
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);
		}
	}

	/// <summary>
	/// Brake release. It undoes brakeenter: clutch release for 1 and 2, spoiler down, colours,
	/// breakon and the accelerator Button. It then sets the lights by gear: idle for slider 3, 2
	/// and 0, reverse for 1. In N it also cuts the throttle; in P or R it disables the gear slider
	/// and shows GearMessage.
	/// </summary>
	public virtual void brakeexit()
	{
		// cluchiexit runs on every release for these models, whether or not brakeenter engaged the
		// clutch. cluchon returns to 0 and SliderTBack2 is shown again.
		if (SaveData == 1 || SaveData == 2)
			cluchiexit();

		if (SaveData == 3)
		{
			if (NitroChk == 1)
				if (SpoilerUp == 1)
				{
					SpoilerAnim.Play("Bugatti_spoiler_DownDown");
					SpoilerUp = 0;
				}
		}

		var myc = BrakeBTn.color;
		myc.r = 1;
		BrakeBTn.color = myc;

		var myc2 = BrakeBTn2.color;
		myc2.r = 1;
		BrakeBTn2.color = myc2;
		breakon = 0;
		imt2.breakon = 0;
		BTN.enabled = true;
		// Runs before the slider branches below read slider.value.
		imt2.updategear();

		if (imt2.slider.value == 3)//grage arrow change to the desired direction
		{
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);

			if (SaveData == 0)
				CarMaterial_0.mainTexture = AccentidleLig;

			if (SaveData != 0)
				if (SaveData == 1)
					CarMaterial_1.mainTexture = TruckidleLig;
				else if (SaveData == 2)
					CarMaterial_2.mainTexture = BusidleLig;
				else if (SaveData == 3)
					CarMaterial_11.SetActive(false);

				else if (SaveData == 4)
					CarMaterial_4.mainTexture = SparkidleLig;

				else if (SaveData == 5)
					CarMaterial_5.mainTexture = LamboridleLig;

				else if (SaveData == 6)
					CarMaterial_6.mainTexture = NewCar_1_idleLig;
				else if (SaveData == 7)
					CarMaterial_7.mainTexture = NewCar_2_idleLig;
				else if (SaveData == 8)
					CarMaterial_8.mainTexture = idleLig;

				else if (SaveData == 9)
					CarMaterial_9.mainTexture = K9_idleLig;

				else if (SaveData == 10)
				{
					CarMaterial_10L.SetActive(false);
					CarMaterial_10R.SetActive(false);
				}

				else if (SaveData == 11)
				{
					CarMaterial_11L.SetActive(false);
					CarMaterial_11R.SetActive(false);
					CarMaterial_11C.SetActive(false);
				}

				else if (SaveData == 13)
					CarMaterial_12.mainTexture = Lykan_idleLig;
				else if (SaveData == 14)
					CarMaterial_14.mainTexture = Sorento_idleLig;
				else if (SaveData == 15 || SaveData == 16)
				{
					CarMaterial_15L.SetActive(false);
					CarMaterial_15R.SetActive(false);
					CarMaterial_15C.SetActive(false);
				}
				else if (SaveData == 17)
					CarMaterial_16.mainTexture = G70_idleLig;

				else if (SaveData == 18)
					CarMaterial_17.mainTexture = Camaro_idleLig;

		}

		// In reverse, the object-based models (3, 10, 11, 15, 16) activate the same objects as
		// their brake lights.
		if (imt2.slider.value == 1)//reverse part
		{
			if (SaveData == 0)
				CarMaterial_0.mainTexture = AccentreverseLig;

			if (SaveData != 0)
				if (SaveData == 1)
					CarMaterial_1.mainTexture = TruckreverseLig;
				else if (SaveData == 2)
					CarMaterial_2.mainTexture = BusreverseLig;
				else if (SaveData == 3)
					CarMaterial_11.SetActive(true);

				else if (SaveData == 4)
					CarMaterial_4.mainTexture = SparkreverseLig;

				else if (SaveData == 5)
					CarMaterial_5.mainTexture = LamborreverseLig;

				else if (SaveData == 6)
					CarMaterial_6.mainTexture = NewCar_1_reverseLig;
				else if (SaveData == 7)
					CarMaterial_7.mainTexture = NewCar_2_reverseLig;
				else if (SaveData == 8)
					CarMaterial_8.mainTexture = reverseLig;

				else if (SaveData == 9)
					CarMaterial_9.mainTexture = K9_reverseLig;

				else if (SaveData == 10)
				{
					CarMaterial_10L.SetActive(true);
					CarMaterial_10R.SetActive(true);
				}

				else if (SaveData == 11)
				{
					CarMaterial_11L.SetActive(true);
					CarMaterial_11R.SetActive(true);
					CarMaterial_11C.SetActive(true);
				}

				else if (SaveData == 13)
					CarMaterial_12.mainTexture = Lykan_reverseLig;
				else if (SaveData == 14)
					CarMaterial_14.mainTexture = Sorento_reverseLig;
				else if (SaveData == 15 || SaveData == 16)
				{
					CarMaterial_15L.SetActive(true);
					CarMaterial_15R.SetActive(true);
					CarMaterial_15C.SetActive(true);
				}

				else if (SaveData == 17)
					CarMaterial_16.mainTexture = G70_reverseLig;

				else if (SaveData == 18)
					CarMaterial_17.mainTexture = Camaro_reverseLig;
		}

		// Neutral also clears the throttle, so a creep value left by accelexit stops driving the
		// wheels.
		if (imt2.slider.value == 2)
		{
			MotorInputTouch = 0;
			imt2.slider.enabled = true;
			imt2.GearMessage.SetActive(false);

			if (SaveData == 0)
				CarMaterial_0.mainTexture = AccentidleLig;

			if (SaveData != 0)
				if (SaveData == 1)
					CarMaterial_1.mainTexture = TruckidleLig;
				else if (SaveData == 2)
					CarMaterial_2.mainTexture = BusidleLig;
				else if (SaveData == 3)
					CarMaterial_11.SetActive(false);

				else if (SaveData == 4)
					CarMaterial_4.mainTexture = SparkidleLig;

				else if (SaveData == 5)
					CarMaterial_5.mainTexture = LamboridleLig;

				else if (SaveData == 6)
					CarMaterial_6.mainTexture = NewCar_1_idleLig;
				else if (SaveData == 7)
					CarMaterial_7.mainTexture = NewCar_2_idleLig;
				else if (SaveData == 8)
					CarMaterial_8.mainTexture = idleLig;

				else if (SaveData == 9)
					CarMaterial_9.mainTexture = K9_idleLig;

				else if (SaveData == 10)
				{
					CarMaterial_10L.SetActive(false);
					CarMaterial_10R.SetActive(false);
				}

				else if (SaveData == 11)
				{
					CarMaterial_11L.SetActive(false);
					CarMaterial_11R.SetActive(false);
					CarMaterial_11C.SetActive(false);
				}

				else if (SaveData == 13)
					CarMaterial_12.mainTexture = Lykan_idleLig;
				else if (SaveData == 14)
					CarMaterial_14.mainTexture = Sorento_idleLig;
				else if (SaveData == 15 || SaveData == 16)
				{
					CarMaterial_15L.SetActive(false);
					CarMaterial_15R.SetActive(false);
					CarMaterial_15C.SetActive(false);
				}

				else if (SaveData == 17)
					CarMaterial_16.mainTexture = G70_idleLig;

				else if (SaveData == 18)
					CarMaterial_17.mainTexture = Camaro_idleLig;
		}

		// P and R lock the slider after release. Within this class it is enabled again by
		// brakeenter with the ignition on, or by a later brakeexit in D or N.
		if (imt2.slider.value == 0 || imt2.slider.value == 1)//park
		{
			imt2.slider.enabled = false;
			imt2.GearMessage.SetActive(true);
		}

		if (imt2.slider.value == 0)
		{
			if (SaveData == 0)
				CarMaterial_0.mainTexture = AccentidleLig;

			if (SaveData != 0)
				if (SaveData == 1)
					CarMaterial_1.mainTexture = TruckidleLig;
				else if (SaveData == 2)
					CarMaterial_2.mainTexture = BusidleLig;
				else if (SaveData == 3)
					CarMaterial_11.SetActive(false);

				else if (SaveData == 4)
					CarMaterial_4.mainTexture = SparkidleLig;

				else if (SaveData == 5)
					CarMaterial_5.mainTexture = LamboridleLig;

				else if (SaveData == 6)
					CarMaterial_6.mainTexture = NewCar_1_idleLig;
				else if (SaveData == 7)
					CarMaterial_7.mainTexture = NewCar_2_idleLig;
				else if (SaveData == 8)
					CarMaterial_8.mainTexture = idleLig;

				else if (SaveData == 9)
					CarMaterial_9.mainTexture = K9_idleLig;

				else if (SaveData == 10)
				{
					CarMaterial_10L.SetActive(false);
					CarMaterial_10R.SetActive(false);
				}

				else if (SaveData == 11)
				{
					CarMaterial_11L.SetActive(false);
					CarMaterial_11R.SetActive(false);
					CarMaterial_11C.SetActive(false);
				}

				else if (SaveData == 13)
					CarMaterial_12.mainTexture = Lykan_idleLig;
				else if (SaveData == 14)
					CarMaterial_14.mainTexture = Sorento_idleLig;
				else if (SaveData == 15 || SaveData == 16)
				{
					CarMaterial_15L.SetActive(false);
					CarMaterial_15R.SetActive(false);
					CarMaterial_15C.SetActive(false);
				}

				else if (SaveData == 17)
					CarMaterial_16.mainTexture = G70_idleLig;

				else if (SaveData == 18)
					CarMaterial_17.mainTexture = Camaro_idleLig;
		}

	}

	/// <summary>
	/// Sets grip on the rear wheels only. WheelFrictionCurve is a struct, so each curve is copied,
	/// its stiffness changed, and the copy written back; changing the copy alone would not reach
	/// the collider.
	/// </summary>
	public virtual void SetSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		var forwardRR = wheelRR.forwardFriction;
		forwardRR.stiffness = currentForwardFriction;
		wheelRR.forwardFriction = forwardRR;

		var forwardRL = wheelRL.forwardFriction;
		forwardRL.stiffness = currentForwardFriction;
		wheelRL.forwardFriction = forwardRL;

		var sidewaysRR = wheelRR.sidewaysFriction;
		sidewaysRR.stiffness = currentSidewayFriction;
		wheelRR.sidewaysFriction = sidewaysRR;

		var sidewaysRL = wheelRL.sidewaysFriction;
		sidewaysRL.stiffness = currentSidewayFriction;
		wheelRL.sidewaysFriction = sidewaysRL;
	}

	/// <summary>
	/// Sensor raycasts run at the physics rate, gated by TagVar.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (TagVar == 1)
			Sensors();
	}

	/// <summary>
	/// Sets gear and the pitch of AudioAcces from currentSpeed. The first threshold above the speed
	/// picks the band, and pitch is 1 plus the fraction of the band covered, so it lies in [1, 2).
	/// For example, thresholds {20, 40, 60} and speed 30 give gear 1 and pitch 1 + 10/20 = 1.5.
	/// Past the last threshold, or with an empty array, it returns without touching pitch.
	/// </summary>
	public virtual void EngineSound()
	{
		var i = 0;
		for (; i < gearRatio.Length; i++)
		{
			if (gearRatio[i] > currentSpeed)
			{
				gear = i;
				break;
			}
		}
		if (i >= gearRatio.Length)
			return;
		float gearMinValue = 0;
		float gearMaxValue = 0;
		// Band 0 starts at 0. A later band starts at the previous threshold, which the loop has
		// shown to be at most the speed, so the divisor is always positive.
		if (i == 0)
		{
			gearMinValue = 0;
		}
		else
		{
			gearMinValue = gearRatio[(i - 1)];
		}
		gearMaxValue = gearRatio[i];
		float enginePitch = (currentSpeed - gearMinValue) / (gearMaxValue - gearMinValue) + 1;
		AudioAcces.pitch = enginePitch;
	}

	/// <summary>
	/// Per-frame driving step, where order matters. The automatic clutch and minimap run first,
	/// then brakes, throttle ramp, audio mute, wheel visuals and engine pitch. The speed is
	/// refreshed only after EngineSound, while steering and motor torque use the new speed.
	/// </summary>
	public virtual void Update()
	{
		// Automatic clutch for SaveData 1 and 2: holding the brake with the ignition on at speed
		// 10 or less engages it. cluchon stops it from firing again on every frame.
		if (SaveData == 1 || SaveData == 2)
			if (breakon == 1 && imt2.keyswnum == 1 && currentSpeed <= 10 && cluchon == 0)//D
				cluchienter();

		// World z maps to marker x and world x to marker y, with a fixed scale and offset. For
		// example, a car at x 100, z 300 lands at (300*5.4-1494, 100*-5+546) = (126, 46). The
		// marker turns by the negative yaw.
		if (imt2.checkScene == 1)
		{
			var mapPos = MiniMapPoint.localPosition;
			mapPos.x = transform.position.z * 5.4f - 1494; // 캐릭터 UI 위치 이동//포인터
			mapPos.y = transform.position.x * -5f + 546;
			MiniMapPoint.localPosition = mapPos;
			MiniMapPoint.localRotation = Quaternion.Euler(0, 0, -this.transform.localEulerAngles.y); // 캐릭터 UI 회전
			// Pulses the marker's green channel between 0.5 and 1 at 0.5 per second, reversing at
			// each end, so one full cycle takes about two seconds.
			if (MiniMapPointImg.color.g >= 1f)
				mytimerAni = 1;
			else if (MiniMapPointImg.color.g <= 0.5f)
				mytimerAni = 0;
			if (mytimerAni == 1)
				MiniMapPointImg.color = new Color(MiniMapPointImg.color.r, MiniMapPointImg.color.g - Time.deltaTime * 0.5f, MiniMapPointImg.color.b, MiniMapPointImg.color.a);
			else if (mytimerAni == 0)
				MiniMapPointImg.color = new Color(MiniMapPointImg.color.r, MiniMapPointImg.color.g + Time.deltaTime * 0.5f, MiniMapPointImg.color.b, MiniMapPointImg.color.a);

		}

		// In touch-pedal mode, holding the brake adds 50 to each wheel's brakeTorque every frame,
		// so it keeps growing with time and frame count (3000 more after 60 frames). Release sets
		// all four back to brakePower. Slide-pedal mode leaves brake torque alone here.
		if (breakon == 1 && PedalChk == 1)
		{
			wheelRL.brakeTorque = wheelRL.brakeTorque + 50;
			wheelRR.brakeTorque = wheelRR.brakeTorque + 50;
			wheelFL.brakeTorque = wheelFL.brakeTorque + 50;
			wheelFR.brakeTorque = wheelFR.brakeTorque + 50;
		}

		else if (breakon == 0 && PedalChk == 1)
		{
			wheelRL.brakeTorque = brakePower;
			wheelRR.brakeTorque = brakePower;
			wheelFL.brakeTorque = brakePower;
			wheelFR.brakeTorque = brakePower;
		}

		// Full-input ramp: MotorCo climbs 0.08 per frame while below 0.8. From 0 this takes about
		// ten frames, and the last step can end up to 0.08 above 0.8.
		if (MotorInputTouch == 1 || MotorInputTouch == -1)
			if (MotorCo < 0.8f && PedalChk == 1)
				MotorCo += 0.08f;

		// Creep inputs left by accelexit hold MotorCo at 0.5 while the slider is in D or R. The
		// exact float comparison matches because accelexit assigns these same literals.
		if (MotorInputTouch == 0.1f || MotorInputTouch == -0.07f)
			if (imt2.slider.value == 3 || imt2.slider.value == 1)
				MotorCo = 0.5f;

		// The engine loop is unmuted once imt2.carenginAudio is no longer playing with the
		// ignition on, and muted whenever the ignition is off.
		if (imt2.keyswnum == 1 && !imt2.carenginAudio.isPlaying)
			EngAudioAcces.mute = false;

		if (imt2.keyswnum == 0)
			EngAudioAcces.mute = true;

		// Multiplying rpm by 6 turns revolutions per minute into degrees per second (360 / 60).
		spinAngle += (wheelRL.rpm * 6) * Time.deltaTime;

		//This transform the wheels to go in the correct direction and position

		if (SaveData == 2)
		{
			// GetWorldPose gives each collider's world position after suspension travel and its
			// rotation including steer and spin. Copying both keeps the visible wheel on its
			// collider.
			wheelFL_Bus.GetWorldPose(out pos11, out quat11);
			wheelFLTrans_Bus.position = pos11;
			wheelFLTrans_Bus.rotation = quat11;

			wheelFR_Bus.GetWorldPose(out pos11, out quat11);
			wheelFRTrans_Bus.position = pos11;
			wheelFRTrans_Bus.rotation = quat11;

			wheelRL_Bus.GetWorldPose(out pos11, out quat11);
			wheelRLTrans_Bus.position = pos11;
			wheelRLTrans_Bus.rotation = quat11;

			wheelRR_Bus.GetWorldPose(out pos11, out quat11);
			wheelRRTrans_Bus.position = pos11;
			wheelRRTrans_Bus.rotation = quat11;
		}


		// This chain poses one wheel set per model. SaveData 2 and 12 are not listed in it, so
		// they reach the final else and also pose the default set.
		if (SaveData == 3)
		{
			wheelFL_BugattiCar.GetWorldPose(out pos11, out quat11);
			BugattiwheelFLTrans.position = pos11;
			BugattiwheelFLTrans.rotation = quat11;

			wheelFR_BugattiCar.GetWorldPose(out pos11, out quat11);
			BugattiwheelFRTrans.position = pos11;
			BugattiwheelFRTrans.rotation = quat11;

			wheelRL_BugattiCar.GetWorldPose(out pos11, out quat11);
			BugattiwheelRLTrans.position = pos11;
			BugattiwheelRLTrans.rotation = quat11;

			wheelRR_BugattiCar.GetWorldPose(out pos11, out quat11);
			BugattiwheelRRTrans.position = pos11;
			BugattiwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 4)
		{
			wheelFL_SmCars.GetWorldPose(out pos11, out quat11);
			SmwheelFLTrans.position = pos11;
			SmwheelFLTrans.rotation = quat11;

			wheelFR_SmCars.GetWorldPose(out pos11, out quat11);
			SmwheelFRTrans.position = pos11;
			SmwheelFRTrans.rotation = quat11;

			wheelRL_SmCars.GetWorldPose(out pos11, out quat11);
			SmwheelRLTrans.position = pos11;
			SmwheelRLTrans.rotation = quat11;

			wheelRR_SmCars.GetWorldPose(out pos11, out quat11);
			SmwheelRRTrans.position = pos11;
			SmwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 5)
		{
			wheelFL_LamborAvenCars.GetWorldPose(out pos11, out quat11);
			LamborAvenwheelFLTrans.position = pos11;
			LamborAvenwheelFLTrans.rotation = quat11;

			wheelFR_LamborAvenCars.GetWorldPose(out pos11, out quat11);
			LamborAvenwheelFRTrans.position = pos11;
			LamborAvenwheelFRTrans.rotation = quat11;

			wheelRL_LamborAvenCars.GetWorldPose(out pos11, out quat11);
			LamborAvenwheelRLTrans.position = pos11;
			LamborAvenwheelRLTrans.rotation = quat11;

			wheelRR_LamborAvenCars.GetWorldPose(out pos11, out quat11);
			LamborAvenwheelRRTrans.position = pos11;
			LamborAvenwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 6)
		{
			wheelFL_New1Car.GetWorldPose(out pos11, out quat11);
			New1wheelFLTrans.position = pos11;
			New1wheelFLTrans.rotation = quat11;

			wheelFR_New1Car.GetWorldPose(out pos11, out quat11);
			New1wheelFRTrans.position = pos11;
			New1wheelFRTrans.rotation = quat11;

			wheelRL_New1Car.GetWorldPose(out pos11, out quat11);
			New1wheelRLTrans.position = pos11;
			New1wheelRLTrans.rotation = quat11;

			wheelRR_New1Car.GetWorldPose(out pos11, out quat11);
			New1wheelRRTrans.position = pos11;
			New1wheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 7)
		{
			wheelFL_New2Car.GetWorldPose(out pos11, out quat11);
			New2wheelFLTrans.position = pos11;
			New2wheelFLTrans.rotation = quat11;

			wheelFR_New2Car.GetWorldPose(out pos11, out quat11);
			New2wheelFRTrans.position = pos11;
			New2wheelFRTrans.rotation = quat11;

			wheelRL_New2Car.GetWorldPose(out pos11, out quat11);
			New2wheelRLTrans.position = pos11;
			New2wheelRLTrans.rotation = quat11;

			wheelRR_New2Car.GetWorldPose(out pos11, out quat11);
			New2wheelRRTrans.position = pos11;
			New2wheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 9)
		{
			wheelFL_K9Car.GetWorldPose(out pos11, out quat11);
			K9wheelFLTrans.position = pos11;
			K9wheelFLTrans.rotation = quat11;

			wheelFR_K9Car.GetWorldPose(out pos11, out quat11);
			K9wheelFRTrans.position = pos11;
			K9wheelFRTrans.rotation = quat11;

			wheelRL_K9Car.GetWorldPose(out pos11, out quat11);
			K9wheelRLTrans.position = pos11;
			K9wheelRLTrans.rotation = quat11;

			wheelRR_K9Car.GetWorldPose(out pos11, out quat11);
			K9wheelRRTrans.position = pos11;
			K9wheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 10)
		{
			wheelFL_FerrariCar.GetWorldPose(out pos11, out quat11);
			FerrariwheelFLTrans.position = pos11;
			FerrariwheelFLTrans.rotation = quat11;

			wheelFR_FerrariCar.GetWorldPose(out pos11, out quat11);
			FerrariwheelFRTrans.position = pos11;
			FerrariwheelFRTrans.rotation = quat11;

			wheelRL_FerrariCar.GetWorldPose(out pos11, out quat11);
			FerrariwheelRLTrans.position = pos11;
			FerrariwheelRLTrans.rotation = quat11;

			wheelRR_FerrariCar.GetWorldPose(out pos11, out quat11);
			FerrariwheelRRTrans.position = pos11;
			FerrariwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 11)
		{
			wheelFL_LaFerrariCar.GetWorldPose(out pos11, out quat11);
			LaFerrariwheelFLTrans.position = pos11;
			LaFerrariwheelFLTrans.rotation = quat11;

			wheelFR_LaFerrariCar.GetWorldPose(out pos11, out quat11);
			LaFerrariwheelFRTrans.position = pos11;
			LaFerrariwheelFRTrans.rotation = quat11;

			wheelRL_LaFerrariCar.GetWorldPose(out pos11, out quat11);
			LaFerrariwheelRLTrans.position = pos11;
			LaFerrariwheelRLTrans.rotation = quat11;

			wheelRR_LaFerrariCar.GetWorldPose(out pos11, out quat11);
			LaFerrariwheelRRTrans.position = pos11;
			LaFerrariwheelRRTrans.rotation = quat11;

		}

		else if (SaveData == 13)
		{
			wheelFL_LykanCars.GetWorldPose(out pos11, out quat11);
			LykanwheelFLTrans.position = pos11;
			LykanwheelFLTrans.rotation = quat11;

			wheelFR_LykanCars.GetWorldPose(out pos11, out quat11);
			LykanwheelFRTrans.position = pos11;
			LykanwheelFRTrans.rotation = quat11;

			wheelRL_LykanCars.GetWorldPose(out pos11, out quat11);
			LykanwheelRLTrans.position = pos11;
			LykanwheelRLTrans.rotation = quat11;

			wheelRR_LykanCars.GetWorldPose(out pos11, out quat11);
			LykanwheelRRTrans.position = pos11;
			LykanwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 15 || SaveData == 16)
		{
			wheelFL_VenenoCars.GetWorldPose(out pos11, out quat11);
			VenenowheelFLTrans.position = pos11;
			VenenowheelFLTrans.rotation = quat11;

			wheelFR_VenenoCars.GetWorldPose(out pos11, out quat11);
			VenenowheelFRTrans.position = pos11;
			VenenowheelFRTrans.rotation = quat11;

			wheelRL_VenenoCars.GetWorldPose(out pos11, out quat11);
			VenenowheelRLTrans.position = pos11;
			VenenowheelRLTrans.rotation = quat11;

			wheelRR_VenenoCars.GetWorldPose(out pos11, out quat11);
			VenenowheelRRTrans.position = pos11;
			VenenowheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 14)
		{
			wheelFL_SorentoCars.GetWorldPose(out pos11, out quat11);
			SorentowheelFLTrans.position = pos11;
			SorentowheelFLTrans.rotation = quat11;

			wheelFR_SorentoCars.GetWorldPose(out pos11, out quat11);
			SorentowheelFRTrans.position = pos11;
			SorentowheelFRTrans.rotation = quat11;

			wheelRL_SorentoCars.GetWorldPose(out pos11, out quat11);
			SorentowheelRLTrans.position = pos11;
			SorentowheelRLTrans.rotation = quat11;

			wheelRR_SorentoCars.GetWorldPose(out pos11, out quat11);
			SorentowheelRRTrans.position = pos11;
			SorentowheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 17)
		{
			wheelFL_G70Cars.GetWorldPose(out pos11, out quat11);
			G70wheelFLTrans.position = pos11;
			G70wheelFLTrans.rotation = quat11;

			wheelFR_G70Cars.GetWorldPose(out pos11, out quat11);
			G70wheelFRTrans.position = pos11;
			G70wheelFRTrans.rotation = quat11;

			wheelRL_G70Cars.GetWorldPose(out pos11, out quat11);
			G70wheelRLTrans.position = pos11;
			G70wheelRLTrans.rotation = quat11;

			wheelRR_G70Cars.GetWorldPose(out pos11, out quat11);
			G70wheelRRTrans.position = pos11;
			G70wheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 18)
		{
			wheelFL_CamaroCars.GetWorldPose(out pos11, out quat11);
			CamarowheelFLTrans.position = pos11;
			CamarowheelFLTrans.rotation = quat11;

			wheelFR_CamaroCars.GetWorldPose(out pos11, out quat11);
			CamarowheelFRTrans.position = pos11;
			CamarowheelFRTrans.rotation = quat11;

			wheelRL_CamaroCars.GetWorldPose(out pos11, out quat11);
			CamarowheelRLTrans.position = pos11;
			CamarowheelRLTrans.rotation = quat11;

			wheelRR_CamaroCars.GetWorldPose(out pos11, out quat11);
			CamarowheelRRTrans.position = pos11;
			CamarowheelRRTrans.rotation = quat11;
		}


		else if (SaveData == 0)
		{
			wheelFL_AccentCar.GetWorldPose(out pos11, out quat11);
			AccentwheelFLTrans.position = pos11;
			AccentwheelFLTrans.rotation = quat11;

			wheelFR_AccentCar.GetWorldPose(out pos11, out quat11);
			AccentwheelFRTrans.position = pos11;
			AccentwheelFRTrans.rotation = quat11;

			wheelRL_AccentCar.GetWorldPose(out pos11, out quat11);
			AccentwheelRLTrans.position = pos11;
			AccentwheelRLTrans.rotation = quat11;

			wheelRR_AccentCar.GetWorldPose(out pos11, out quat11);
			AccentwheelRRTrans.position = pos11;
			AccentwheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 8)
		{
			wheelFL_Cars.GetWorldPose(out pos11, out quat11);
			wheelFLTrans.position = pos11;
			wheelFLTrans.rotation = quat11;

			wheelFR_Cars.GetWorldPose(out pos11, out quat11);
			wheelFRTrans.position = pos11;
			wheelFRTrans.rotation = quat11;

			wheelRL_Cars.GetWorldPose(out pos11, out quat11);
			wheelRLTrans.position = pos11;
			wheelRLTrans.rotation = quat11;

			wheelRR_Cars.GetWorldPose(out pos11, out quat11);
			wheelRRTrans.position = pos11;
			wheelRRTrans.rotation = quat11;
		}

		else if (SaveData == 1)
		{
			wheelFL_TruckCars.GetWorldPose(out pos11, out quat11);
			TruckwheelFLTrans.position = pos11;
			TruckwheelFLTrans.rotation = quat11;

			wheelFR_TruckCars.GetWorldPose(out pos11, out quat11);
			TruckwheelFRTrans.position = pos11;
			TruckwheelFRTrans.rotation = quat11;

			wheelRL_TruckCars.GetWorldPose(out pos11, out quat11);
			TruckwheelRLTrans.position = pos11;
			TruckwheelRLTrans.rotation = quat11;

			wheelRR_TruckCars.GetWorldPose(out pos11, out quat11);
			TruckwheelRRTrans.position = pos11;
			TruckwheelRRTrans.rotation = quat11;
		}

		else
		{
			// Default set, also used by SaveData 8 above and by any index not matched.
			wheelFL_Cars.GetWorldPose(out pos11, out quat11);
			wheelFLTrans.position = pos11;
			wheelFLTrans.rotation = quat11;

			wheelFR_Cars.GetWorldPose(out pos11, out quat11);
			wheelFRTrans.position = pos11;
			wheelFRTrans.rotation = quat11;

			wheelRL_Cars.GetWorldPose(out pos11, out quat11);
			wheelRLTrans.position = pos11;
			wheelRLTrans.rotation = quat11;

			wheelRR_Cars.GetWorldPose(out pos11, out quat11);
			wheelRRTrans.position = pos11;
			wheelRRTrans.rotation = quat11;
		}

		// Called before the speed update below, so the pitch follows the previous frame's
		// currentSpeed.
		EngineSound();

		// Wheel-based speed: rear-left rpm / 60 is revolutions per second, scaled by 3.2171617 and
		// 2.2, and by a further 0.7 for SaveData 4.
		if (SaveData == 4)
		{
			currentSpeedB = Mathf.Abs(3.2171617f * wheelRL.rpm / 60 * 2.2f * 0.7f);
			currentSpeed = Mathf.Round(3.2171617f * wheelRL.rpm / 60 * 2.2f * 0.7f);
			currentSpeed = Mathf.Abs(currentSpeed);
		}
		else
		{
			currentSpeedB = Mathf.Abs(3.2171617f * wheelRL.rpm / 60 * 2.2f);
			currentSpeed = Mathf.Round(3.2171617f * wheelRL.rpm / 60 * 2.2f);
			currentSpeed = Mathf.Abs(currentSpeed);
		}


		// The speed kept for the rest of this frame is the rigidbody speed in m/s times 3. For
		// example, 10 m/s gives 30 for both fields, and 4.17 m/s gives currentSpeedB 12.51 and
		// currentSpeed 13.
		currentSpeedB = Mathf.Abs(rb.velocity.magnitude * 3);
		currentSpeed = Mathf.Round(rb.velocity.magnitude * 3);
		currentSpeed = Mathf.Abs(currentSpeed);

		// Above speed 5 the steering wheel returns at 400. At 5 or below it returns at
		// currentSpeedB * 50 while rolling (3 gives 150) and not at all while braking.
		if (currentSpeedB > 5)
		{
			imt3.wheelReleasedSpeed = 400;
		}
		else if (currentSpeedB <= 5)
		{
			if (breakon == 0)
				imt3.wheelReleasedSpeed = currentSpeedB * 50;

			else if (breakon == 1)
				imt3.wheelReleasedSpeed = 0;
		}

		// Maps imt3.wheelAngle to the front colliders with divisors 80 and 95, swapped between
		// sides past 360. For example, 160 gives 12 degrees on wheelFL and about 10 on wheelFR. At
		// exactly 360 neither branch runs and the previous angles stay.
		if (imt3.wheelAngle < 360)
		{
			wheelFL.steerAngle = imt3.wheelAngle * 6 / 80;
			wheelFR.steerAngle = imt3.wheelAngle * 6 / 95;
		}
		else if (imt3.wheelAngle > 360)
		{
			wheelFL.steerAngle = imt3.wheelAngle * 6 / 95;
			wheelFR.steerAngle = imt3.wheelAngle * 6 / 80;
		}


		// Indicator auto-cancel: a turn past 4.7 degrees arms it, and straightening under 1 degree
		// calls WayLightChk2 0.3 s later.
		if (Mathf.Abs(wheelFL.steerAngle) > 4.7f && wheelAngleChk == 0)
			wheelAngleChk = 1;

		if (Mathf.Abs(wheelFL.steerAngle) < 1 && wheelAngleChk == 1)
		{
			wheelAngleChk = 0;
			Invoke("WayLightChk2", 0.3f);


		}

		// Manual-gear torque for SaveData 1 and 2. Each gear has a speed limit (33, 40, 70, 100,
		// 190) giving SudongGear = 1 - speed / limit, and a piecewise maxTorque that rises with
		// speed. SaveData 2 adds 50 to maxTorque. Past a gear's last speed band, maxTorque keeps
		// its previous value.
		if (SaveData == 1 || SaveData == 2)
		{

			if (imt6.GearNum == 1)
			{
				// For example, speed 20 gives SudongGear 1 - 20/33, about 0.39, and maxTorque 300
				// + 60 = 360. Above 33 the factor turns negative, which flips the sign of the
				// torque for the same input.
				SudongGear = 1 - currentSpeed / 33;
				if (currentSpeed < 30)
					maxTorque = 300 + currentSpeed * 3;

				else if (currentSpeed < 40)
					maxTorque = 350 + currentSpeed * 2.5f;

				else if (currentSpeed < 50)
					maxTorque = 400 + currentSpeed * 3;
				if (SaveData == 1)
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
				}
			}
			else if (imt6.GearNum == 2)
			{
				// For example, at speed 20 SudongGear is 0.5 and maxTorque 200 + 50 = 250. With
				// input 1 and MotorCo 0.8, a SaveData 1 wheel gets 250 * 0.8 * 0.5 = 100 and a
				// SaveData 2 wheel gets 300 * 0.8 * 0.5 = 120.
				SudongGear = 1 - currentSpeed / 40;
				if (currentSpeed < 30)
					maxTorque = 200 + currentSpeed * 2.5f;

				else if (currentSpeed < 40)
					maxTorque = 350 + currentSpeed * 2.5f;

				else if (currentSpeed < 50)
					maxTorque = 400 + currentSpeed * 3;
				else if (currentSpeed < 60)
					maxTorque = 450 + currentSpeed * 3.5f;
				if (SaveData == 1)//트럭
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;

				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;

				}
			}
			else if (imt6.GearNum == 3)
			{
				// For example, speed 35 gives SudongGear 0.5 and maxTorque 200 + 87.5 = 287.5.
				SudongGear = 1 - currentSpeed / 70;
				if (currentSpeed < 20)
					maxTorque = 70 + currentSpeed * 2;

				else if (currentSpeed < 30)
					maxTorque = 150 + currentSpeed * 2.2f;

				else if (currentSpeed < 40)
					maxTorque = 200 + currentSpeed * 2.5f;

				else if (currentSpeed < 50)
					maxTorque = 250 + currentSpeed * 3;

				else if (currentSpeed < 60)
					maxTorque = 400 + currentSpeed * 4;
				else if (currentSpeed < 70)
					maxTorque = 450 + currentSpeed * 4.5f;

				if (SaveData == 1)
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;

				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;

				}
			}
			else if (imt6.GearNum == 4)
			{
				// For example, speed 50 falls in the below-60 band: SudongGear 0.5 and maxTorque
				// 300 + 150 = 450.
				SudongGear = 1 - currentSpeed / 100;
				if (currentSpeed < 30)
					maxTorque = 30 + currentSpeed * 1;

				else if (currentSpeed < 40)
					maxTorque = 140 + currentSpeed * 2;

				else if (currentSpeed < 50)
					maxTorque = 250 + currentSpeed * 2.5f;

				else if (currentSpeed < 60)
					maxTorque = 300 + currentSpeed * 3;

				else if (currentSpeed < 70)
					maxTorque = 350 + currentSpeed * 3.5f;

				else if (currentSpeed < 80)
					maxTorque = 400 + currentSpeed * 4;

				if (SaveData == 1)
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;

				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;

				}
			}
			else if (imt6.GearNum == 5)
			{
				// For example, speed 95 matches no band, so maxTorque keeps the previous frame's
				// value while SudongGear is 1 - 95/190 = 0.5.
				SudongGear = 1 - currentSpeed / 190;
				if (currentSpeed < 30)
					maxTorque = 10 + currentSpeed * 1;

				else if (currentSpeed < 40)
					maxTorque = 80 + currentSpeed * 2;

				else if (currentSpeed < 50)
					maxTorque = 120 + currentSpeed * 2.5f;

				else if (currentSpeed < 60)
					maxTorque = 170 + currentSpeed * 3;

				else if (currentSpeed < 70)
					maxTorque = 300 + currentSpeed * 3.5f;

				else if (currentSpeed < 80)
					maxTorque = 350 + currentSpeed * 4;

				else if (currentSpeed < 90)
					maxTorque = 450 + currentSpeed * 4.5f;

				if (SaveData == 1)
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;

				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;

				}
			}
			else if (imt6.GearNum == 6)
			{
				// Gear 6 uses a flat 300 and does not recompute SudongGear, so the factor from the
				// last gear that did stays in effect.
				maxTorque = 300;
				if (SaveData == 1)
				{
					wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo * SudongGear;

				}
				else if (SaveData == 2)
				{
					wheelRR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelRL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFR.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;
					wheelFL.motorTorque = (maxTorque + 50) * MotorInputTouch * MotorCo * SudongGear;

				}
			}
			else if (imt6.GearNum == 0)
			{
				// Gear 0 cuts all motor torque and resets maxTorque to 200.
				maxTorque = 200;
				wheelRR.motorTorque = 0;
				wheelRL.motorTorque = 0;
				wheelFR.motorTorque = 0;
				wheelFL.motorTorque = 0;
			}
		}
		else if (SaveData == 8)
		{
			// SaveData 8 uses the same all-wheel formula as the final else.
			wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
		}

		else if (SaveData == 17 || SaveData == 18)
		{
			// SaveData 17 and 18 split torque by TireWD. Values 1 and 2 drive one axle with 1000
			// added to maxTorque (a maxTorque of 200 gives 1200 * 0.8 = 960 at full ramp) and zero
			// the other axle. Values 3 and 0 drive all four wheels with maxTorque.
			if (TireWD == 1)
			{
				wheelRR.motorTorque = (maxTorque + 1000) * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = (maxTorque + 1000) * MotorInputTouch * MotorCo;
				wheelFR.motorTorque = 0;
				wheelFL.motorTorque = 0;
			}

			else if (TireWD == 2)
			{
				wheelRR.motorTorque = 0;
				wheelRL.motorTorque = 0;
				wheelFR.motorTorque = (maxTorque + 1000) * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = (maxTorque + 1000) * MotorInputTouch * MotorCo;
			}
			else if (TireWD == 3)
			{
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
			else if (TireWD == 0)
			{
				wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
				wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			}
		}
		else
		{
			// All-wheel drive with maxTorque * MotorInputTouch * MotorCo; for example, 200 * 1 *
			// 0.8 = 160 per wheel at full ramp.
			wheelRR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelRL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFR.motorTorque = maxTorque * MotorInputTouch * MotorCo;
			wheelFL.motorTorque = maxTorque * MotorInputTouch * MotorCo;
		}
	}

	/// <summary>
	/// Places the visual wheels by raycasting down from each collider over radius +
	/// suspensionDistance. On a hit the wheel centre sits one radius above the contact point;
	/// otherwise it sits at full suspension extension. Only positions change. The target is the bus
	/// set for 2, the small set for 4, and the default set otherwise.
	/// </summary>
	public virtual void WheelPosition()
	{
		RaycastHit hitChk = new RaycastHit();
		Vector3 ColliderCenterPoint = new Vector3();

		if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hitChk, wheelFL.radius + wheelFL.suspensionDistance))
		{
			ColliderCenterPoint = hitChk.point + wheelFL.transform.up * wheelFL.radius;
		}
		else
		{
			ColliderCenterPoint = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;
		}
		if (SaveData == 2)
			wheelFLTrans_Bus.position = ColliderCenterPoint;
		else if (SaveData == 4)
			SmwheelFLTrans.position = ColliderCenterPoint;
		else
			wheelFLTrans.position = ColliderCenterPoint;

		if (Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out hitChk, wheelFR.radius + wheelFR.suspensionDistance))
		{
			ColliderCenterPoint = hitChk.point + wheelFR.transform.up * wheelFR.radius;
		}
		else
		{
			ColliderCenterPoint = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;
		}
		if (SaveData == 2)
			wheelFRTrans_Bus.position = ColliderCenterPoint;
		else if (SaveData == 4)
			SmwheelFRTrans.position = ColliderCenterPoint;
		else
			wheelFRTrans.position = ColliderCenterPoint;

		if (Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up, out hitChk, wheelRR.radius + wheelRR.suspensionDistance))
		{
			ColliderCenterPoint = hitChk.point + wheelRR.transform.up * wheelRR.radius;
		}
		else
		{
			ColliderCenterPoint = wheelRR.transform.position - wheelRR.transform.up * wheelRR.suspensionDistance;
		}
		if (SaveData == 2)
			wheelRRTrans_Bus.position = ColliderCenterPoint;
		else if (SaveData == 4)
			SmwheelRRTrans.position = ColliderCenterPoint;
		else
			wheelRRTrans.position = ColliderCenterPoint;

		if (Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up, out hitChk, wheelRL.radius + wheelRL.suspensionDistance))
		{
			ColliderCenterPoint = hitChk.point + wheelRL.transform.up * wheelRL.radius;
		}
		else
		{
			ColliderCenterPoint = wheelRL.transform.position - wheelRL.transform.up * wheelRL.suspensionDistance;
		}
		if (SaveData == 2)
			wheelRLTrans_Bus.position = ColliderCenterPoint;
		else if (SaveData == 4)
			SmwheelRLTrans.position = ColliderCenterPoint;
		else
			wheelRLTrans.position = ColliderCenterPoint;
	}

	/// <summary>
	/// Casts a ray forward from the body, shifted sideways by frontSensorSideDistance. It reports
	/// code 49 through imt2.gamjumwin when the ray hits an AI-tagged object within sensorLength
	/// while steering is under 10 in magnitude, speed is at least 2 and the brake is off. This
	/// repeats on every physics step while those conditions hold, and &amp;&amp; means the tag is
	/// read only after a hit.
	/// </summary>
	public virtual void Sensors()
	{
		pos = transform.position;
		pos += transform.right * frontSensorSideDistance;

		if (Physics.Raycast(pos, transform.forward, out hit, sensorLength) && Mathf.Abs(imt3.wheelAngle) < 10 && hit.transform.tag == "AI" && currentSpeed >= 2 && breakon == 0)
		{
			Debug.DrawLine(pos, hit.point, Color.white);
			imt2.gamjumwin(49);
		}
	}

	/// <summary>
	/// Plays the crash sound above speed 5 unless it is already playing, so repeated contacts do
	/// not restart it. Independently of speed, a MainCar hitting an AI-tagged object reports code
	/// 48 through imt2.gamjumwin.
	/// </summary>
	public virtual void OnCollisionEnter(Collision other)
	{
		if (currentSpeed > 5)
			if (!CarCrash.isPlaying)
				CarCrash.Play();
		if (this.transform.tag == "MainCar" && other.gameObject.tag == "AI")
			imt2.gamjumwin(48);
	}

	/// <summary>
	/// Runs 0.3 s after the wheels straighten. When exactly one of imt2.arrowlight1 and arrowlight2
	/// is set, it calls the matching switch method, raises arrowLChk or arrowRChk, and schedules
	/// arrowchkfu in 5 s. With both or neither set it does nothing.
	/// </summary>
	public virtual void WayLightChk2()
	{
		if (imt2.arrowlight1 == 1 && imt2.arrowlight2 == 0)
		{
			imt2.allowlightSW();
			imt2.arrowLChk = 1;
			Invoke("arrowchkfu", 5);
		}

		if (imt2.arrowlight2 == 1 && imt2.arrowlight1 == 0)
		{
			imt2.allowlightSW2();
			imt2.arrowRChk = 1;
			Invoke("arrowchkfu", 5);
		}

	}

	/// <summary>
	/// Clears both flags whichever side set them, so an earlier pending call can also clear a flag
	/// raised more recently.
	/// </summary>
	public virtual void arrowchkfu()
	{
		imt2.arrowRChk = 0;
		imt2.arrowLChk = 0;
	}

	/// <summary>
	/// Selects mode 1, saves it under "PedalChk", and shows the touch pedals in place of the slide
	/// pedals. This instance's field changes at once; the saved value matters only to code that
	/// reads the key.
	/// </summary>
	public virtual void TouchPedal()
	{
		PedalChk = 1;
		PlayerPrefs.SetInt("PedalChk", 1);
		TouchPedal1.SetActive(true);
		TouchPedal2.SetActive(true);
		SlidePedal1.SetActive(false);
		SlidePedal2.SetActive(false);
	}

	/// <summary>
	/// Mode 2 counterpart of TouchPedal. In this class, mode 2 switches off the brake-torque and
	/// MotorCo ramps in Update and the full throttle in accelenter.
	/// </summary>
	public virtual void SlidePedal()
	{
		PedalChk = 2;
		PlayerPrefs.SetInt("PedalChk", 2);
		TouchPedal1.SetActive(false);
		TouchPedal2.SetActive(false);
		SlidePedal1.SetActive(true);
		SlidePedal2.SetActive(true);
	}

	/// <summary>
	/// Both fields get the first AudioSource on this GameObject, so they refer to one source
	/// afterwards. EngineSound's pitch and the ignition mute in Update would then act on the same
	/// clip.
	/// </summary>
	public virtual void Main()
	{
		EngAudioAcces = GetComponent<AudioSource>();
		AudioAcces = GetComponent<AudioSource>();
	}
}
