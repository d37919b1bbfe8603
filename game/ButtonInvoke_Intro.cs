using System;
using UnityEngine;

[Serializable]
public class ButtonInvoke_Intro : MonoBehaviour
{
    public GameObject ButtonOK;
    public GameObject ButtonOK2;
    public GameObject FirstFade;

    public virtual void Start()
    {
        FirstFade.SetActive(true);
    }
}
