/// <summary>
/// Shows the joystick background wherever the pointer goes down, hides it on release, and measures
/// input from that press point. joystickCenter is only set in OnPointerDown, so a press must come
/// before drags for the input to be relative to it.
/// </summary>
public class FloatingJoystick : Joystick {
    private UnityEngine.Vector2 joystickCenter = UnityEngine.Vector2.zero;
    private void Start() {
        background.gameObject.SetActive(false);
    }
    public override void OnDrag(UnityEngine.EventSystems.PointerEventData eventData) {
        UnityEngine.Vector2 direction = eventData.position - joystickCenter;
        // This uses the same scaling as the fixed joystick: offsets beyond half the background
        // width become a unit vector, and shorter ones scale linearly.
        inputVector = direction.magnitude > background.sizeDelta.x / 2f ? direction.normalized : direction / (background.sizeDelta.x / 2f);
        ClampJoystick();
        handle.anchoredPosition = inputVector * background.sizeDelta.x / 2f * handleLimit;
    }
    public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData) {
        background.gameObject.SetActive(true);
        background.position = eventData.position;
        handle.anchoredPosition = UnityEngine.Vector2.zero;
        joystickCenter = eventData.position;
    }
    public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData) {
        // The handle is not reset on release, because OnPointerDown recentres it at the next
        // press.
        background.gameObject.SetActive(false);
        inputVector = UnityEngine.Vector2.zero;
    }
}
