/*
 * Runs the same trigger-driven sequence as StartCol but keeps z on imt3, scores through
 * imt3.gamjumwin, plays imt3.bbic along with the prompt, and stops at z 3. Leaving the trigger
 * moves z from 0 to 1, and each later entry by MainCar advances it one step. Code 40 applies if
 * arrowlight1 is still 1 at the second entry.
 */
using UnityEngine;

[System.Serializable]
public class StartColGinung : MonoBehaviour
{
    public GearSwich imt3;

    public void Start()
    {
    }

    public void Update()
    {
        if (imt3.z == 2 && imt3.arrowlight1 == 0 && imt3.pointer11.activeInHierarchy)
        {
            imt3.helptext.text = string.Empty;
            imt3.HelpTextAni.speed = 1f;
            imt3.HelpTextAni.Play(0);
            imt3.pointer11.SetActive(false);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.tag == "MainCar")
            Invoke("StartLightChk", 0.1f);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "MainCar")
            Invoke("StartLightChk2", 0.1f);
    }

    public void StartLightChk()
    {
        if (imt3.z == 0)
        {
            // Only arrowlight1 at 1 with arrowlight2 at 0 escapes code 39; every other flag pair
            // meets this test.
            if (imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0 || imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1 || imt3.arrowlight2 == 1)
                imt3.gamjumwin(39);
            imt3.z = 1;
        }
    }

    public void StartLightChk2()
    {
        if (imt3.z == 1)
        {
            if (imt3.arrowlight1 == 1)
            {
                imt3.helptext.text = "좌측 방향지시등을 꺼주세요.";
                imt3.HelpTextAni.speed = 1f;
                imt3.HelpTextAni.Play(0);
                imt3.pointer11.SetActive(true);
                imt3.bbic.Play();
            }
            imt3.z = 2;
        }
        else if (imt3.z == 2)
        {
            if (imt3.arrowlight1 == 1)
            {
                imt3.gamjumwin(40);
                imt3.helptext.text = string.Empty;
                imt3.pointer11.SetActive(false);
            }
            imt3.helptext.text = string.Empty;
            imt3.pointer11.SetActive(false);
            imt3.z = 3;
        }
    }

    public void Main()
    {
    }
}
