/// <summary>
/// Turns pointer drags into a joystick input vector measured from one screen point, which Start
/// computes from the background's world position. The drag offset is divided by half the background
/// width, so the vector's length never exceeds 1. OnPointerDown reuses the drag logic, and
/// OnPointerUp zeroes both the input and the handle.
/// </summary>
public class FixedJoystick : Joystick {
    private UnityEngine.Vector2 joystickPosition = UnityEngine.Vector2.zero;
    private UnityEngine.Camera cam = new UnityEngine.Camera();
    private void Start() {
        joystickPosition = UnityEngine.RectTransformUtility.WorldToScreenPoint(cam, background.position);
    }
    public override void OnDrag(UnityEngine.EventSystems.PointerEventData eventData) {
        UnityEngine.Vector2 direction = eventData.position - joystickPosition;
        // Half the width acts as the radius. With a width of 200 the radius is 100, so a drag 50
        // px right gives (0.5, 0), and a drag 150 px right is past the radius and becomes the unit
        // vector (1, 0).
        inputVector = direction.magnitude > background.sizeDelta.x / 2f ? direction.normalized : direction / (background.sizeDelta.x / 2f);
        ClampJoystick();
        // The handle's offset is the input vector times the radius, shrunk by handleLimit.
        handle.anchoredPosition = inputVector * background.sizeDelta.x / 2f * handleLimit;
    }
    public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData) {
        OnDrag(eventData);
    }
    public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData) {
        inputVector = UnityEngine.Vector2.zero;
        handle.anchoredPosition = UnityEngine.Vector2.zero;
    }
}
