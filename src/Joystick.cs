using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick. The subclasses turn pointer events into inputVector, and ClampJoystick drops
/// the axes that joystickMode does not report. Horizontal and Vertical read it.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float handleLimit = 1f;
    public JoystickMode joystickMode = JoystickMode.AllAxis;
    public RectTransform background;
    public RectTransform handle;
    protected Vector2 inputVector = Vector2.zero;

    public float Horizontal { get { return inputVector.x; } }
    public float Vertical { get { return inputVector.y; } }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
    }

    protected void ClampJoystick()
    {
        if (joystickMode == JoystickMode.Horizontal)
        {
            inputVector = new Vector2(inputVector.x, 0f);
        }
        if (joystickMode == JoystickMode.Vertical)
        {
            inputVector = new Vector2(0f, inputVector.y);
        }
    }
}
