/*
 * Turns drags on a background image into an H-pattern gear shifter with neutral and six gears.
 * OnDrag maps the pointer to roughly -1..1 on both axes and picks GearNum from the zone it is in.
 * It then locks the knob onto that gear's slot and stores the result in InputDirection.
 * OnPointerUp snaps the knob to the gear's fixed spot and sets AutoSlider to 2 in neutral, 1 in
 * gear 6 and 3 in any other gear. Gears 1, 3 and 5 sit top-left, top-center and top-right, gears
 * 2, 4 and 6 the bottom row, and 0 is the middle band.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class virtualjoystick : MonoBehaviour,IDragHandler,IPointerUpHandler,IPointerDownHandler
{
    private Image bgImg;
    public Image joystickImg;
    public int GearNum;
    public Slider AutoSlider;


    public Vector3 InputDirection { set; get; }

    // Use this for initialization
    void Start ()
    {
        bgImg = GetComponent<Image>();
        InputDirection = Vector3.zero;
    }
	
    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos = Vector2.zero;

        if(RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImg.rectTransform,ped.position,ped.pressEventCamera,out pos))
        {
            // Dividing by the size gives a fraction of the background regardless of its pixel
            // size.
            pos.x = pos.x / bgImg.rectTransform.sizeDelta.x;
            pos.y = pos.y / bgImg.rectTransform.sizeDelta.y;

            // With pivot 0, local x runs 0..1 and maps to -1..1; with pivot 1 it runs -1..0 and
            // the +1 form gives the same range. A pointer three quarters across with pivot 0 gives
            // 0.75 * 2 - 1 = 0.5.
            float x = (bgImg.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
            float z = (bgImg.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

            // Gear신청
            if (Mathf.Abs(z) < 0.25f)
            {
                GearNum = 0;
            }
            else if (x < 0.25f && x > -0.25f&&z > 0.25f&&GearNum!=5&&GearNum!=1)
            {
                GearNum = 3;
            }
            else if (x < 0.25f && x > -0.25f && z < -0.25f && GearNum != 6 && GearNum != 2)
            {
                GearNum = 4;
            }
            else if (z > 0.25f && x >= 0.7f && GearNum != 3 && GearNum != 1)
            {
                GearNum = 5;
            }
            else if (z < -0.25f && x >= 0.7f && GearNum != 4 && GearNum != 2)
            {
                GearNum = 6;
            }
            else if (z > 0.25f && x <= -0.7f && GearNum != 3 && GearNum != 5)
            {
                GearNum = 1;
            }
            else if (z < -0.25f && x <= -0.7f && GearNum != 4 && GearNum != 6)
            {
                GearNum = 2;
            }
            // In neutral the knob slides sideways but stops at ±0.7 and stays on the center line.
            if (GearNum == 0)
            {
                if (x >=0.7f )
                {
                    x = 0.7f;
                }
                if (x <= -0.7f)
                {
                    x = -0.7f;
                }
               
                z = 0.0f;
            }

            // In a gear the knob is pinned to that slot's column (0 or ±0.7), and its travel along
            // z stops at ±0.7. Gear 3 dragged to z 0.9 therefore shows the knob at (0, 0.7).
            if (z > 0.25f&&GearNum == 3)
            {
                if (z >= 0.7f)
                {
                    z = 0.7f;
                }
                x = 0.0f;

            }
            if (z < -0.25f && GearNum == 4)
            {
                if (z <=-0.7f )
                {
                    z = -0.7f;
                }
                x = 0.0f;

            }
            if (z > 0.2f && GearNum == 5)
            {
                if (z >= 0.7f)
                {
                    z = 0.7f;
                }
                x = 0.7f;

            }
            if (z < -0.25f && GearNum == 6)
            {
                if (z <= -0.7f)
                {
                    z = -0.7f;
                }
                x = 0.7f;

            }
            if (z > 0.25f && GearNum == 1)
            {
                if (z >= 0.7f)
                {
                    z = 0.7f;
                }
                x = -0.7f;

            }
            if (z < -0.25f && GearNum == 2)
            {
                if (z <= -0.7f)
                {
                    z = -0.7f;
                }
                x = -0.7f;

            }
            InputDirection = new Vector3(x, 0, z);

            // The knob offset is the direction times half the background size. With a 200-unit
            // background, x = 0.7 puts the knob 70 units right.
            joystickImg.rectTransform.anchoredPosition =
                new Vector3(InputDirection.x * (bgImg.rectTransform.sizeDelta.x/2), InputDirection.z * (bgImg.rectTransform.sizeDelta.y/2));
        }
    }
    public virtual void OnPointerDown(PointerEventData ped)
    {
    }
    /// <summary>
    /// On release the knob jumps to fixed ±80 offsets, which do not scale with the background size,
    /// and AutoSlider takes the gear's value.
    /// </summary>
    public virtual void OnPointerUp(PointerEventData ped)
    {
        if (GearNum == 0)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(0, 0, 0);

            AutoSlider.value = 2f;
        }
        if (GearNum == 1)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(-80, 80, 0);

            AutoSlider.value = 3f;
        }
        if (GearNum == 2)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(-80, -80, 0);
            AutoSlider.value = 3f;
        }
        if (GearNum == 3)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(0, 80, 0);
            AutoSlider.value = 3f;
        }
        if (GearNum == 4)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(0, -80, 0);
            AutoSlider.value = 3f;
        }
        if (GearNum == 5)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(80, 80, 0);
            AutoSlider.value = 3f;
        }
        if (GearNum == 6)
        {
            joystickImg.rectTransform.anchoredPosition = new Vector3(80, -80, 0);
            AutoSlider.value = 1.0f;
        }
    }
}
