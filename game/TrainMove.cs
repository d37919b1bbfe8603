/*
 * Moves a train left each frame and drives a level crossing from its local x. Between -150 and
 * -870 the warning lights switch on, two repeating invokes alternate the side lamps and both
 * barriers lower. Past -880 everything switches off and the barriers rise, and past -1600 the
 * train returns to its start. The turn flag lets each phase fire only once per pass.
 */
using UnityEngine;

public class TrainMove : MonoBehaviour
{
    public GameObject Train, TrainOriginPosition;
    public GameObject TrainUpLight, TrainLightLeft, TrainLightRight;
    public GameObject TrainUpLight2, TrainLightLeft2, TrainLightRight2;
    public float Velocity;
    public int turn = 0;
    public Animator anim, anim2;

    void Update()
    {
        // Translate works in local space, so the train moves Velocity units per second along its
        // own left.
        Train.transform.Translate(Vector3.left * Time.deltaTime * Velocity);

        if (-150 >= Train.transform.localPosition.x)
        {
            if (-870 <= Train.transform.localPosition.x&& turn == 0)
            {
                TrainUpLight.SetActive(true);
                TrainUpLight2.SetActive(true);

                //인보크 반복 실행 
                InvokeRepeating("allowlightL1", 0.0f, 1.16f);
                // The 0.58 s offset is half the 1.16 s period, so the left and right lamps swap
                // every 0.58 s.
                InvokeRepeating("allowlightL2", 0.58f, 1.16f);

                anim.Play("RailGateDown");
                anim2.Play("RailGateDown");
                turn = 1;

            }
        }
        if (-880 >= Train.transform.localPosition.x && turn == 1)
        {
            TrainUpLight.SetActive(false);
            TrainLightLeft.SetActive(false);
            TrainLightRight.SetActive(false);
            TrainUpLight2.SetActive(false);
            TrainLightLeft2.SetActive(false);
            TrainLightRight2.SetActive(false);

            CancelInvoke("allowlightL1");
            CancelInvoke("allowlightL2");

            anim.Play("RailGateUp");
            anim2.Play("RailGateUp");
            turn = 0;
        }

        if (-1600 >= Train.transform.localPosition.x)
        {
            // After the reset turn is already 0, so the next pass through -150 repeats the whole
            // cycle.
            Train.transform.position = TrainOriginPosition.transform.position;
        }
    }

    void allowlightL1()
    {
        TrainLightLeft.SetActive(true);
        TrainLightRight.SetActive(false);
        TrainLightLeft2.SetActive(true);
        TrainLightRight2.SetActive(false);
    }
    void allowlightL2()
    {
        TrainLightLeft.SetActive(false);
        TrainLightRight.SetActive(true);
        TrainLightLeft2.SetActive(false);
        TrainLightRight2.SetActive(true);
    }
}
