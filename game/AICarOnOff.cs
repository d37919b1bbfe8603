/*
 * Moves AICarBody along the pathGroup2 waypoints at 4 units per second by plain transform motion,
 * but only while the body is inactive. This object's trigger contacts with "AICarChk" colliders
 * switch the body on and off. Every 0.5 s this object jumps to the body's position, and GetSteer
 * measures waypoint distance from this object. On exit, the waypoint index is copied from the
 * linked AICAR.
 */
using UnityEngine;
using System.Collections.Generic;

public class AICarOnOff : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares these values.
    /// </summary>
    private static float distFromPath = 10f;
    private static float speed = 4f;

    public GameObject AICarBody;

    public Transform pathGroup2;
    private List<Transform> path2;
    public int currentPathObj = 0;

    public AICAR imt7;
    private void Start()
    {

        GetPath();
        InvokeRepeating("AIMove", 1f, .5f);


    }
    private void AIMove()
    {
        transform.position = AICarBody.transform.position;
    }


    void Update()
    {
        if (AICarBody.activeInHierarchy == false)
        {
            Move();
            GetSteer();


        }

    }

    private void Move()
    {
        AICarBody.transform.position += AICarBody.transform.forward * speed * Time.deltaTime;
        AICarBody.transform.LookAt(path2[currentPathObj].transform.position);
    }
    private void GetSteer()
    {
        Vector3 relativeVector = transform.InverseTransformPoint(new Vector3(path2[currentPathObj].position.x, transform.position.y, path2[currentPathObj].position.z));


        if (relativeVector.magnitude <= distFromPath)
        {
            currentPathObj++;
            if (currentPathObj >= path2.Count)
            {
                currentPathObj = 0;
            }
        }
    }

    private void GetPath()
    {
        // GetComponentsInChildren includes pathGroup2 itself, which is skipped so only its
        // children become waypoints.
        Transform[] pathTransforms = pathGroup2.GetComponentsInChildren<Transform>();
        path2 = new List<Transform>();
        for (int i = 0; i < pathTransforms.Length; i++)
        {
            if (pathTransforms[i] != pathGroup2.transform)
            {
                path2.Add(pathTransforms[i]);
            }
        }

    }

    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "AICarChk")
        {
            AICarBody.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider other)
    {


        if (other.tag == "AICarChk")
        {
            currentPathObj = imt7.currentPathObj;
            AICarBody.SetActive(false);
        }
    }
}
