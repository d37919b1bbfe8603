/*
 * Toggles a light object and its button icon together: LightChk 0 means off, so a call activates
 * Lobject and shows the on sprite, and the next call reverses both.
 */
using UnityEngine;
using UnityEngine.UI;

public class VenenoPolice : MonoBehaviour
{
    public int LightChk;
    public Image Lightobject;
    public Sprite Lightoff;
    public Sprite Lighton;

    public GameObject Lobject;

    public void Light()
    {
        if (LightChk == 0)
        {
            LightChk = 1;
            Lobject.SetActive(true);
            Lightobject.sprite = Lighton;
        }
        
        else if (LightChk == 1)
        {
            LightChk = 0;
            Lightobject.sprite = Lightoff;
            Lobject.SetActive(false);
        }
    }
}
