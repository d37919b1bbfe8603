/*
 * Drives an AI vehicle with Unity wheel colliders. A timer started in OnEnable runs GetSteer, Move
 * and BrakingEffect every 0.2 s. Together they steer toward the current waypoint in path and
 * choose motor and brake torque. Update casts two forward rays each frame and overrides those
 * torques to stop for tagged obstacles, handing the result to Move through isBraking and the wheel
 * brake torques. Trigger volumes switch slow-zone and turn-signal modes, and DumpTruck set to 1
 * extends steering, torque and wheel visuals to a second wheel set.
 */
using System.Collections.Generic;

using UnityEngine;

public class AICAR : MonoBehaviour
{

    /// <summary>
    /// Steering limit in degrees; GetSteer scales it by the sine of the bearing to the waypoint, so
    /// the commanded angle stays within plus or minus this value.
    /// </summary>
    public float maxSteer = 15f;
    /// <summary>
    /// Compared against currentSpeed from Move; above it, and not braking, Move leaves the torques
    /// unchanged.
    /// </summary>
    private float topSpeed = 80f;
    /// <summary>
    /// Full motor torque per driven wheel; slow zones use half (40) and the turn-signal slowdown
    /// uses 30 percent (24).
    /// </summary>
    private float maxTorque = 80f;

    /// <summary>
    /// 1 while inside a "SlowZone" trigger and 0 after leaving it; Move picks half or full torque
    /// from it.
    /// </summary>
    public int SlowZone = 0;
    /// <summary>
    /// 0 drives four wheels; 1 also drives WheelRL2/WheelRR2 and steers WheelFL2/WheelFR2, and sets
    /// the sensor start 2.8 ahead.
    /// </summary>
    public int DumpTruck = 0;
    /// <summary>
    /// Left blinking starts only when this is 0 or 14; the right-blinker check in Update ignores
    /// it.
    /// </summary>
    public int LeftTurnCar = 0;

    /// <summary>
    /// Its squared distance from this car decides in OnCollisionEnter whether a collision resets
    /// this car.
    /// </summary>
    public Transform MainCar;


    public Transform pathGroup;
    public List<Transform> path;
    /// <summary>
    /// Index into path of the waypoint being steered toward; GetSteer wraps it to 0 after the last
    /// one.
    /// </summary>
    public int currentPathObj = 0;
    /// <summary>
    /// Snapshot taken in OnEnable and restored by OnDisable and OnCollisionEnter.
    /// </summary>
    public int BackUpcurrentPathObj = 0;
    public Vector3 BackUpPosition;
    public Quaternion BackUpRotation;

    public WheelCollider WheelFL;
    public WheelCollider WheelFR;
    public WheelCollider WheelRL;
    public WheelCollider WheelRR;

    public WheelCollider WheelFL2;
    public WheelCollider WheelFR2;
    public WheelCollider WheelRL2;
    public WheelCollider WheelRR2;

    /// <summary>
    /// When true, the four-wheel visuals spin with the negated angle; the truck branch ignores it.
    /// </summary>
    public bool WheelArrow;

    public Transform wheelFLTrans;
    public Transform wheelFRTrans;
    public Transform wheelRLTrans;
    public Transform wheelRRTrans;

    public Transform wheelFLTrans2;
    public Transform wheelFRTrans2;
    public Transform wheelRLTrans2;
    public Transform wheelRRTrans2;

    public Vector3 centerOfMass;

    /// <summary>
    /// Accumulated visual roll of the wheels in degrees, grown each frame from WheelRL's rpm.
    /// </summary>
    public float spinAngle = 0f;

    /// <summary>
    /// Rounded speed from Move; Sensors reads it to size sensorLength, and Move compares it with
    /// topSpeed and 40.
    /// </summary>
    public float currentSpeed;
    /// <summary>
    /// Brake torque Sensors applies on a hit: 0 when the path is clear, 5000 while an obstacle is
    /// seen.
    /// </summary>
    private float decelerationSpeed;

    public Renderer brakingMesh;
    public Material idleBrakeLight;
    public Material activeBrakeLight;

    /// <summary>
    /// Set by Sensors; Move cuts motor torque while it is true, and BrakingEffect swaps the
    /// brake-light material.
    /// </summary>
    public bool isBraking = false;
    /// <summary>
    /// Remembers which brake-light material is applied (1 active, 0 idle), so the material is
    /// reassigned only when isBraking changes.
    /// </summary>
    public int BrakVar = 0;

    /// <summary>
    /// Forward offset of both ray origins; OnEnable resets it to 0, or to 2.8 for the truck.
    /// </summary>
    public float frontSensorStartPoint = 0;
    /// <summary>
    /// Sideways offsets of the two ray origins along transform.right, one on each side of the car.
    /// </summary>
    public float frontSensorSideDistance = 0.7f;
    public float frontSensorSideDistance2 = -0.7f;
    public float frontSensorsAngle = 30f;

    /// <summary>
    /// Ray length; Sensors shortens it to 6 once stopped behind something and raises it with speed
    /// when clear.
    /// </summary>
    public float sensorLength = 12f;

    public SpriteRenderer LensRL;
    public SpriteRenderer LensRR;
    public SpriteRenderer LensFL;
    public SpriteRenderer LensFR;

    /// <summary>
    /// 1 while inside an arrow-light trigger; Move slows the car and Update starts blinking only
    /// while it is 1.
    /// </summary>
    public int arrowlightOnOff = 0;
    /// <summary>
    /// Arms the blinker: Update clears it when blinking starts, so InvokeRepeating is not stacked
    /// every frame, and trigger exit sets it back to 1.
    /// </summary>
    public int arrowlight1 = 0;

    /// <summary>
    /// Direction code from the last light trigger: 41 or 31 select the left blinker, 44 or 33 the
    /// right one. Leaving ArrowLigStart2 or ArrowLigStart3 resets it to 0.
    /// </summary>
    public int AICarLightColName = 0;

    public int Rayturn = 1;

    public int ColEnterExit = 0;

    public Rigidbody RGBDY;

    public int i = 0;
    public int j = 0;

    public float Cardistance;
    public float Cardistance2;
    public float Cardistance3;
    public float Cardistance4;
    /// <summary>
    /// Flat distance to the waypoint at which GetSteer moves on to the next one.
    /// </summary>
    private float distFromPath = 10f;

    public int ct = 0;

    private float TimeT = 0;






    /// <summary>
    /// Ray origins and hit result, reused by Sensors each frame.
    /// </summary>
    private Vector3 pos;
    private Vector3 pos2;
    private RaycastHit hit;
    /// <summary>
    /// Records a reset point and starts the AIMove loop. OnDisable cancels that loop, so repeated
    /// enable and disable cycles do not stack it.
    /// </summary>
    public void OnEnable()
    {
        BackUpcurrentPathObj = currentPathObj ;
        BackUpPosition = transform.position;
        BackUpRotation = transform.rotation;

        spinAngle = 0f;

        RGBDY.centerOfMass = centerOfMass;
        RGBDY.mass = 400f;
        InvokeRepeating("AIMove", 0.10f, 0.20f);
        // Reset first, so only the truck gets the 2.8 offset, whatever the field held before.
        frontSensorStartPoint = 0f;

        if (DumpTruck == 1)
        {
            frontSensorStartPoint = 2.8f;
        }
    }

    /// <summary>
    /// Stops the drive loop and every blinker invoke; only the waypoint index is restored here, not
    /// the position or rotation.
    /// </summary>
    public void OnDisable()
    {
        currentPathObj = BackUpcurrentPathObj;
        CancelInvoke("AIMove");
        CancelInvoke("allowlightL1");
        CancelInvoke("allowlightL2");
        CancelInvoke("allowlightR1");
        CancelInvoke("allowlightR2");
    }


    /// <summary>
    /// Order matters: GetSteer may advance currentPathObj before Move sets torques, and
    /// BrakingEffect shows the isBraking value Move has just kept or cleared.
    /// </summary>
    private void AIMove()
    {
        GetSteer();
        Move();
        BrakingEffect();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so obstacle braking reacts faster than the 0.2 s drive loop and
        // overrides its torques between ticks.
        Sensors();

        // rpm times 360 degrees over 60 seconds gives 6 degrees per second per rpm; at 100 rpm and
        // a 0.02 s frame the wheels turn 12 degrees.
        spinAngle += WheelRL.rpm * 6f * Time.deltaTime;
        if (DumpTruck == 0)
        {
            if (!WheelArrow)
            {
                wheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0, 0);
                wheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0, 0);
                // The spin is applied first and the steer yaw on top, so the wheel rolls about its
                // axle and then turns about the vertical axis.
                wheelFLTrans.localRotation = Quaternion.AngleAxis(WheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);
                wheelFRTrans.localRotation = Quaternion.AngleAxis(WheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);
            }
            else
            {
                wheelRLTrans.localRotation = Quaternion.Euler(-spinAngle, 0, 0);
                wheelRRTrans.localRotation = Quaternion.Euler(-spinAngle, 0, 0);
                wheelFLTrans.localRotation = Quaternion.AngleAxis(WheelFL.steerAngle, Vector3.up) * Quaternion.Euler(-spinAngle, 0, 0);
                wheelFRTrans.localRotation = Quaternion.AngleAxis(WheelFR.steerAngle, Vector3.up) * Quaternion.Euler(-spinAngle, 0, 0);
            }
        }
        else if (DumpTruck == 1)
        {
            // Truck: both wheel sets share the rear-left rpm spin, and the second front pair shows
            // WheelFL's angle, which GetSteer sets to the same value as WheelFL2.
            wheelRLTrans.localRotation = Quaternion.Euler(spinAngle, 0, 0);
            wheelRRTrans.localRotation = Quaternion.Euler(spinAngle, 0, 0);

            wheelRLTrans2.localRotation = Quaternion.Euler(spinAngle, 0, 0);
            wheelRRTrans2.localRotation = Quaternion.Euler(spinAngle, 0, 0);

            wheelFLTrans.localRotation = Quaternion.AngleAxis(WheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);
            wheelFRTrans.localRotation = Quaternion.AngleAxis(WheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);

            wheelFLTrans2.localRotation = Quaternion.AngleAxis(WheelFL.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);
            wheelFRTrans2.localRotation = Quaternion.AngleAxis(WheelFR.steerAngle, Vector3.up) * Quaternion.Euler(spinAngle, 0, 0);

        }

        // Left blinker: two invokes 0.4 s apart on a 0.8 s period hide the lenses at 0, 0.8 and
        // 1.6 s and show them at 0.4 and 1.2 s, giving an even flash.
        if (LeftTurnCar == 14 || LeftTurnCar == 0)
        {
            if (arrowlight1 == 1 && arrowlightOnOff == 1)
            {
                if (AICarLightColName == 41 || AICarLightColName == 31)
                {
                    arrowlight1 = 0;
                    InvokeRepeating("allowlightL1", 0f, 0.8f);
                    InvokeRepeating("allowlightL2", 0.4f, 0.8f);
                }

            }
        }
        // The right blinker uses the same timing pattern.
        if (arrowlight1 == 1 && arrowlightOnOff == 1)
        {
            if (AICarLightColName == 44 || AICarLightColName == 33)
            {
                arrowlight1 = 0;
                InvokeRepeating("allowlightR1", 0f, 0.8f);
                InvokeRepeating("allowlightR2", 0.4f, 0.8f);
            }

        }

    }
    /// <summary>
    /// Entering a SlowZone cuts torque at once instead of waiting for the next Move tick.
    /// ArrowLigStart2 and ArrowLigStart3 also set the direction code, which plain ArrowLigStart
    /// leaves to the AICarLightCol triggers.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("SlowZone"))
        {
            SlowZone = 1;
            WheelRR.motorTorque = maxTorque * 0.5f;
            WheelRL.motorTorque = maxTorque * 0.5f;
            WheelFR.motorTorque = maxTorque * 0.5f;
            WheelFL.motorTorque = maxTorque * 0.5f;
        }
         if (other.CompareTag("ArrowLigStart"))
        {
            arrowlight1 = 1;
            arrowlightOnOff = 1;
        }
        if (other.CompareTag("ArrowLigStart2"))
        {
            arrowlight1 = 1;
            arrowlightOnOff = 1;
            AICarLightColName = 41;
        }
        if (other.CompareTag("ArrowLigStart3"))
        {
            arrowlight1 = 1;
            arrowlightOnOff = 1;
            AICarLightColName = 44;
        }

        if (other.CompareTag("AICarLightCol41"))
        {
            AICarLightColName = 41;

        }
        if (other.CompareTag("AICarLightCol44"))
        {
            AICarLightColName = 44;

        }
        if (other.CompareTag("AICarLightCol31"))
        {
            AICarLightColName = 31;

        }
        if (other.CompareTag("AICarLightCol33"))
        {
            AICarLightColName = 33;

        }

    }
    /// <summary>
    /// Leaving a SlowZone restores full torque and releases the brakes at once. Leaving any arrow
    /// trigger stops both blinkers, hides all four lenses and re-arms arrowlight1 for the next
    /// trigger.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("SlowZone"))
        {
            SlowZone = 0;
            WheelRR.motorTorque = maxTorque;
            WheelRL.motorTorque = maxTorque;
            WheelFR.motorTorque = maxTorque;
            WheelFL.motorTorque = maxTorque;
            WheelRR.brakeTorque = 0f;
            WheelRL.brakeTorque = 0f;
            WheelFR.brakeTorque = 0f;
            WheelFL.brakeTorque = 0f;
        }
        if (other.CompareTag("ArrowLigStart"))
        {
            arrowlightOnOff = 0;
            arrowlight1 = 1;
            CancelInvoke("allowlightL1");
            CancelInvoke("allowlightL2");
            CancelInvoke("allowlightR1");
            CancelInvoke("allowlightR2");
            LensFL.enabled = false;
            LensFR.enabled = false;
            LensRL.enabled = false;
            LensRR.enabled = false;
        }
        if (other.CompareTag("ArrowLigStart2"))
        {
            arrowlightOnOff = 0;
            AICarLightColName = 0;
            arrowlight1 = 1;
            CancelInvoke("allowlightL1");
            CancelInvoke("allowlightL2");
            CancelInvoke("allowlightR1");
            CancelInvoke("allowlightR2");
            LensFL.enabled = false;
            LensFR.enabled = false;
            LensRL.enabled = false;
            LensRR.enabled = false;
        }
        if (other.CompareTag("ArrowLigStart3"))
        {
            arrowlightOnOff = 0;
            AICarLightColName = 0;
            arrowlight1 = 1;
            CancelInvoke("allowlightL1");
            CancelInvoke("allowlightL2");
            CancelInvoke("allowlightR1");
            CancelInvoke("allowlightR2");
            LensFL.enabled = false;
            LensFR.enabled = false;
            LensRL.enabled = false;
            LensRR.enabled = false;
        }

    }
    /// <summary>
    /// Each blinker is split into an off half and an on half, so two InvokeRepeating calls can
    /// alternate them.
    /// </summary>
    private void allowlightL1()
    {
        LensFL.enabled = false;
        LensRL.enabled = false;
    }
    private void allowlightL2()
    {
        LensFL.enabled = true;
        LensRL.enabled = true;
    }
    private void allowlightR1()
    {
        LensFR.enabled = false;
        LensRR.enabled = false;
    }
    private void allowlightR2()
    {
        LensFR.enabled = true;
        LensRR.enabled = true;
    }
    /// <summary>
    /// Only a collision with a car tagged "AI", while the main car is at least about 114 units away
    /// (squared distance 13000), resets this car to its snapshot and deactivates the other car.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("AI"))
        {
            Cardistance4 = (MainCar.transform.position - transform.position).sqrMagnitude;

            if (Cardistance4 >= 13000)
            {
                currentPathObj = BackUpcurrentPathObj;
                transform.position = BackUpPosition;
                transform.rotation = BackUpRotation;
                collision.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The waypoint is taken into local space at this car's own height, so only the flat offset
    /// counts. x over magnitude is the sine of the bearing: a waypoint 5 right and 5 ahead gives
    /// 5/7.07 = 0.71, and 15 × 0.71 = 10.6 degrees of steer.
    /// </summary>
    private void GetSteer()
    {
        Vector3 relativeVector = transform.InverseTransformPoint(new Vector3(path[currentPathObj].position.x, transform.position.y, path[currentPathObj].position.z));
        float newSteer = (maxSteer) * (relativeVector.x / relativeVector.magnitude);
        if (DumpTruck == 0)
        {
            WheelFL.steerAngle = newSteer;
            WheelFR.steerAngle = newSteer;
        }

        if (DumpTruck == 1)
        {
            WheelFL.steerAngle = newSteer;
            WheelFR.steerAngle = newSteer;
            WheelFL2.steerAngle = newSteer;
            WheelFR2.steerAngle = newSteer;
        }

        // Within 10 units the car targets the next waypoint, and the new steer applies on the next
        // tick.
        if (relativeVector.magnitude <= distFromPath)
        {
            currentPathObj++;
            if (currentPathObj >= path.Count)
            {
                currentPathObj = 0;
            }
        }
    }

    /// <summary>
    /// Wheel circumference (2 × 22/7 × radius) times rpm times 60 over 1000: a radius of 0.4 at 300
    /// rpm gives 45.26, which is rounded to 45.
    /// </summary>
    private void Move()
    {
        currentSpeed = 2f * 22f / 7f * WheelRL.radius * WheelRL.rpm * 60f / 1000f;
        currentSpeed = Mathf.Round(currentSpeed);

        // isBraking is cleared only once the brakes are released; Sensors sets it again next frame
        // if a ray still hits.
        if (WheelRR.brakeTorque == 0)
        {
            isBraking = false;
        }



        // Above topSpeed without braking, neither branch runs, so the wheels keep whatever torque
        // they had.
        if (currentSpeed <= topSpeed && !isBraking)
        {

            // Turn-signal slowdown: at 40 or more with a direction code, the car uses 30 percent
            // torque against 15 brake torque. The return skips the slow-zone and full-throttle
            // settings below.
            if (arrowlightOnOff == 1 && currentSpeed >=40)
            {

                if (AICarLightColName == 44 || AICarLightColName == 33 || AICarLightColName == 31 || AICarLightColName == 41)
                {
                    if (DumpTruck == 0)
                    {
                        WheelRR.motorTorque = maxTorque * 0.3f;
                        WheelRL.motorTorque = maxTorque * 0.3f;
                        WheelFR.motorTorque = maxTorque * 0.3f;
                        WheelFL.motorTorque = maxTorque * 0.3f;
                        WheelRR.brakeTorque = 15;
                        WheelRL.brakeTorque = 15;
                        WheelFR.brakeTorque = 15;
                        WheelFL.brakeTorque = 15;
                    }
                    else if (DumpTruck == 1)
                    {
                        WheelRR.motorTorque = maxTorque * 0.3f;
                        WheelRL.motorTorque = maxTorque * 0.3f;
                        WheelRR2.motorTorque = maxTorque * 0.3f;
                        WheelRL2.motorTorque = maxTorque * 0.3f;
                        WheelFR.motorTorque = maxTorque * 0.3f;
                        WheelFL.motorTorque = maxTorque * 0.3f;
                        WheelRR.brakeTorque = 15;
                        WheelRL.brakeTorque = 15;
                        WheelRR2.brakeTorque = 15;
                        WheelRL2.brakeTorque = 15;
                        WheelFR.brakeTorque = 15;
                        WheelFL.brakeTorque = 15;
                    }
                    return;
                }
            }

            // Normal driving uses full or half torque and releases the brakes, so earlier obstacle
            // or turn braking ends here.
            if (SlowZone == 0)
            {
                if (DumpTruck == 0)
                {
                    WheelRR.motorTorque = maxTorque;
                    WheelRL.motorTorque = maxTorque;
                    WheelFR.motorTorque = maxTorque;
                    WheelFL.motorTorque = maxTorque;
                    WheelRR.brakeTorque = 0;
                    WheelRL.brakeTorque = 0;
                    WheelFR.brakeTorque = 0;
                    WheelFL.brakeTorque = 0;
                }
                else if (DumpTruck == 1)
                {
                    WheelRR.motorTorque = maxTorque;
                    WheelRL.motorTorque = maxTorque;
                    WheelRR2.motorTorque = maxTorque;
                    WheelRL2.motorTorque = maxTorque;
                    WheelFR.motorTorque = maxTorque;
                    WheelFL.motorTorque = maxTorque;
                    WheelRR.brakeTorque = 0;
                    WheelRL.brakeTorque = 0;
                    WheelRR2.brakeTorque = 0;
                    WheelRL2.brakeTorque = 0;
                    WheelFR.brakeTorque = 0;
                    WheelFL.brakeTorque = 0;
                }
            }
            else if (SlowZone == 1)
            {
                if (DumpTruck == 0)
                {
                    WheelRR.motorTorque = maxTorque * 0.5f;
                    WheelRL.motorTorque = maxTorque * 0.5f;
                    WheelFR.motorTorque = maxTorque * 0.5f;
                    WheelFL.motorTorque = maxTorque * 0.5f;
                    WheelRR.brakeTorque = 0f;
                    WheelRL.brakeTorque = 0f;
                    WheelFR.brakeTorque = 0f;
                    WheelFL.brakeTorque = 0f;
                }
                else if (DumpTruck == 1)
                {
                    WheelRR.motorTorque = maxTorque * 0.5f;
                    WheelRL.motorTorque = maxTorque * 0.5f;
                    WheelRR2.motorTorque = maxTorque * 0.5f;
                    WheelRL2.motorTorque = maxTorque * 0.5f;
                    WheelFR.motorTorque = maxTorque * 0.5f;
                    WheelFL.motorTorque = maxTorque * 0.5f;
                    WheelRR.brakeTorque = 0f;
                    WheelRL.brakeTorque = 0f;
                    WheelRR2.brakeTorque = 0f;
                    WheelRL2.brakeTorque = 0f;
                    WheelFR.brakeTorque = 0f;
                    WheelFL.brakeTorque = 0f;
                }
            }

        }
        else if (isBraking)
        {
            // While braking, only motor torque is cut; the brake torque itself comes from Sensors.
            if (DumpTruck == 0)
            {
                WheelFR.motorTorque = 0;
                WheelFL.motorTorque = 0;
                WheelRR.motorTorque = 0;
                WheelRL.motorTorque = 0;
            }
            else if (DumpTruck == 1)
            {
                WheelFR.motorTorque = 0;
                WheelFL.motorTorque = 0;
                WheelRR.motorTorque = 0;
                WheelRL.motorTorque = 0;
                WheelRR2.motorTorque = 0;
                WheelRL2.motorTorque = 0;
            }
        }
    }

    /// <summary>
    /// Swaps the brake-light material only when isBraking differs from the state BrakVar remembers.
    /// </summary>
    private void BrakingEffect()
    {
        if (isBraking && BrakVar == 0)
        {
            brakingMesh.material = activeBrakeLight;
            BrakVar = 1;
        }
        else if (!isBraking && BrakVar == 1)
        {
            brakingMesh.material = idleBrakeLight;
            BrakVar = 0;
        }
    }

    /// <summary>
    /// Casts two parallel rays, right side first. The left ray is cast only when the right one
    /// misses or hits something without one of the four tags. On a tagged hit, motors go to 0 and
    /// brakes to decelerationSpeed.
    /// </summary>
    private void Sensors()
    {
        pos = transform.position;
        pos += transform.right * frontSensorSideDistance;
        pos += transform.forward * frontSensorStartPoint;

        pos2 = transform.position;
        pos2 += transform.right * frontSensorSideDistance2;
        pos2 += transform.forward * frontSensorStartPoint;

        // front right sensor
        if (Physics.Raycast(pos, transform.forward, out hit, sensorLength) && (hit.transform.CompareTag("AIStopWall") || hit.transform.CompareTag("AI") || hit.transform.CompareTag("MainCar") || hit.transform.CompareTag("FreeJuhang")))
                {

                   // SmoothStep with t = 1 returns its upper bound, so this sets 5000 on the first
                   // hit frame, and the guard skips it after that.
                   if(decelerationSpeed < 5000)
                    {
                      decelerationSpeed = Mathf.SmoothStep(1, 5000, 1);
                    }


                if (DumpTruck == 0)
                {
                     WheelFR.motorTorque = 0;
                     WheelFL.motorTorque = 0;
                     WheelRR.motorTorque = 0;
                     WheelRL.motorTorque = 0;
               }
                else if (DumpTruck == 1)
                {
                     WheelFR.motorTorque = 0;
                     WheelFL.motorTorque = 0;
                     WheelRR.motorTorque = 0;
                     WheelRL.motorTorque = 0;
                     WheelRR2.motorTorque = 0;
                     WheelRL2.motorTorque = 0;
                }

                  if (DumpTruck == 0)
                  {
                    WheelRL.brakeTorque = decelerationSpeed;
                    WheelRR.brakeTorque = decelerationSpeed;
                    WheelFL.brakeTorque = decelerationSpeed;
                    WheelFR.brakeTorque = decelerationSpeed;
                   }
                  else if (DumpTruck == 1)
                  {
                    WheelRL.brakeTorque = decelerationSpeed;
                    WheelRR.brakeTorque = decelerationSpeed;
                    WheelRL2.brakeTorque = decelerationSpeed;
                    WheelRR2.brakeTorque = decelerationSpeed;
                    WheelFL.brakeTorque = decelerationSpeed;
                    WheelFR.brakeTorque = decelerationSpeed;
                  }

                    Debug.DrawLine(pos, hit.point, Color.white);
                     isBraking = true;

                    // Once stopped, the ray shrinks to 6, so the car moves off again as soon as
                    // the obstacle is more than 6 units ahead.
                    if (currentSpeed == 0)
                    {
                        sensorLength = 6;
                    }

          }
        else if (Physics.Raycast(pos2, transform.forward, out hit, sensorLength) && (hit.transform.CompareTag("AIStopWall") || hit.transform.CompareTag("AI") || hit.transform.CompareTag("MainCar") || hit.transform.CompareTag("FreeJuhang")))
         {
                  if (decelerationSpeed < 5000)
                  {
                     decelerationSpeed = Mathf.SmoothStep(1, 5000, 1);
                  }

                  if (DumpTruck == 0)
                  {
                    WheelFR.motorTorque = 0;
                    WheelFL.motorTorque = 0;
                    WheelRR.motorTorque = 0;
                    WheelRL.motorTorque = 0;
                }
                else if (DumpTruck == 1)
                {
                    WheelFR.motorTorque = 0;
                    WheelFL.motorTorque = 0;
                    WheelRR.motorTorque = 0;
                    WheelRL.motorTorque = 0;
                    WheelRR2.motorTorque = 0;
                    WheelRL2.motorTorque = 0;
                }

                  if (DumpTruck == 0)
                  {
                    WheelRL.brakeTorque = decelerationSpeed;
                    WheelRR.brakeTorque = decelerationSpeed;
                    WheelFL.brakeTorque = decelerationSpeed;
                    WheelFR.brakeTorque = decelerationSpeed;
                   }
                  else if (DumpTruck == 1)
                  {
                    WheelRL.brakeTorque = decelerationSpeed;
                    WheelRR.brakeTorque = decelerationSpeed;
                    WheelRL2.brakeTorque = decelerationSpeed;
                    WheelRR2.brakeTorque = decelerationSpeed;
                    WheelFL.brakeTorque = decelerationSpeed;
                    WheelFR.brakeTorque = decelerationSpeed;
                  }


                    Debug.DrawLine(pos2, hit.point, Color.white);
                     isBraking = true;

                    if (currentSpeed == 0)
                    {
                        sensorLength = 6;
                    }

          }
        else
        {
            // With a clear path, the flag and decelerationSpeed reset here, but the brake torques
            // stay on the wheels until Move's next tick releases them.
            isBraking = false;
            decelerationSpeed = 0;

            // Look-ahead grows with speed: 18 at 40 or more, 13 from 30 and 7 from 20. Below 20
            // the previous length, such as 6 after a stop, is kept.
            if (currentSpeed >= 40)
            {
                sensorLength = 18;
            }
            else if (currentSpeed >= 30)
            {
                sensorLength = 13;
            }
            else if (currentSpeed >= 20)
            {
                sensorLength = 7;
            }
        }

    }

}
