// A stand-in for the Unity engine's UI.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI;

public class Button : MonoBehaviour
{
}

public class Image : MonoBehaviour
{
    public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
}

public class Slider : MonoBehaviour
{
    float current;
    public UnityEvent<float> onValueChanged = new();

    public float value
    {
        get => current;
        set
        {
            var clamped = Mathf.Clamp(value, 0, 1);
            if (clamped != current)
            {
                current = clamped;
                onValueChanged.Invoke(clamped);
            }
        }
    }
}

public class ScrollRect : MonoBehaviour
{
    public RectTransform content;

    public virtual void OnDrag(PointerEventData eventData)
    {
        // Adds the event's delta with no bounds or elasticity; Unity's ScrollRect moves content by
        // the pointer's travel since the drag began.
        SetContentAnchoredPosition(content.anchoredPosition + eventData.delta);
    }

    // The elastic snap-back to the centre, made instant.
    public virtual void OnEndDrag(PointerEventData eventData)
    {
        SetContentAnchoredPosition(new Vector2());
    }

    protected virtual void SetContentAnchoredPosition(Vector2 position)
    {
        content.anchoredPosition = position;
    }
}
