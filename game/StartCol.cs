/*
 * Advances imt4.z through a fixed sequence as the object tagged MainCar leaves and enters this
 * trigger, checking imt3's arrowlight1 and arrowlight2 flags and calling imt4.Gamjum with codes
 * 39, 40 and 29. Leaving runs StartLightChk, which only moves z from 0 to 1. Each entry runs
 * StartLightChk2, which moves z one step at a time from 1 up to 5. Both run 0.1 seconds after the
 * trigger event, so they read the flags as they stand then. Update hides the prompt raised at z 1
 * once arrowlight1 drops to 0.
 */
using UnityEngine;

[System.Serializable]
public class StartCol : MonoBehaviour
{
    public SceneJuhang imt4;
    public GearSwich imt3;
    public CarControleScriptAndroid imt;

    public void Start()
    {
    }

    public void Update()
    {
        if (imt4.z == 2 && imt3.arrowlight1 == 0 && imt3.pointer11.activeInHierarchy)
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
        if (imt4.z == 0)
        {
            // True when arrowlight2 is 1 or both flags are 0, so only arrowlight1 at 1 with
            // arrowlight2 at 0 avoids code 39.
            if (imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0 || (imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1 || imt3.arrowlight2 == 1))
                imt4.Gamjum(39);
            imt4.z = 1;
        }
    }

    public void StartLightChk2()
    {
        if (imt4.z == 1)
        {
            if (imt3.arrowlight1 == 1)
            {
                imt3.helptext.text = "좌측 방향지시등을 꺼주세요.";
                imt3.HelpTextAni.speed = 1f;
                imt3.HelpTextAni.Play(0);
                imt3.pointer11.SetActive(true);
            }
            imt4.z = 2;
        }
        else if (imt4.z == 2)
        {
            if (imt3.arrowlight1 == 1)
            {
                imt4.Gamjum(40);
                imt3.helptext.text = string.Empty;
                imt3.pointer11.SetActive(false);
            }
            imt3.helptext.text = string.Empty;
            imt3.pointer11.SetActive(false);
            imt4.z = 3;
        }
        else if (imt4.z == 3)
        {
            if (imt3.arrowlight1 == 1 || imt3.arrowlight2 == 0)
                if (imt3.arrowRChk != 1)
                    imt4.Gamjum(29);
            imt4.z = 4;
        }
        else if (imt4.z == 4)
        {
            if (imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0)
                imt3.allowlightSW2();
            imt4.z = 5;
        }
    }

    public void Main()
    {
    }
}
