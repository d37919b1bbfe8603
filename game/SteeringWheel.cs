using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The on-screen steering wheel. While held, wheelAngle (degrees, + right) follows the pointer's
// turn around the wheel's centre, up to maximumSteeringAngle either way, and the wheel image turns
// with it; once released it returns toward 0 at wheelReleasedSpeed degrees per second.
public class SteeringWheel : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public float maximumSteeringAngle = 540f;
    public float wheelReleasedSpeed = 200f;
    public float wheelAngle;

    private Image wheelImg;
    private bool wheelBeingHeld;
    private float wheelPrevAngle;

    void Start()
    {
        wheelImg = GetComponent<Image>();
    }

    void Update()
    {
        if (!wheelBeingHeld && wheelAngle != 0f)
            wheelAngle = Mathf.MoveTowards(wheelAngle, 0f, wheelReleasedSpeed * Time.deltaTime);

        wheelImg.rectTransform.localEulerAngles = new Vector3(0f, 0f, -wheelAngle);
    }

    // 바늘이 12시 방향이면 0도, 시계 방향으로 늘어난다.
    private float PointerAngle(PointerEventData ped)
    {
        Vector2 d = ped.position - (Vector2)wheelImg.rectTransform.position;
        return Mathf.Atan2(d.x, d.y) * Mathf.Rad2Deg;
    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        wheelBeingHeld = true;
        wheelPrevAngle = PointerAngle(ped);
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        float angle = PointerAngle(ped);
        wheelAngle = Mathf.Clamp(wheelAngle + Mathf.DeltaAngle(wheelPrevAngle, angle), -maximumSteeringAngle, maximumSteeringAngle);
        wheelPrevAngle = angle;
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        OnDrag(ped);
        wheelBeingHeld = false;
    }
}
