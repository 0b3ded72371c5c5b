/*
 * Implements an on-screen joystick built on ScrollRect. Dragged content is held inside a circle
 * whose radius is half the rect's width, and each frame output is the content's local position
 * divided by that radius. On pointer down, the whole joystick jumps to the touch point and its two
 * child images become visible. On pointer up, it returns to its starting anchored position and the
 * images are hidden.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Serialization;

public class ScrollCircle : ScrollRect, IPointerDownHandler, IPointerUpHandler
{
    private float radius;
    public Vector2 output;
    private RectTransform rectTransform;
    private Vector2 originalPosition;

    [SerializeField] 
    public  Image image;
    
    [SerializeField] 
    public Image image1;

    
    private void Start()
    {
        output = new Vector2();
        // For example, a rect 200 wide gives a radius of 100, so content at (50,0) outputs
        // (0.5,0).
        radius = (transform as RectTransform).rect.size.x * 0.5f;
        rectTransform = GetComponent<RectTransform>();
        originalPosition = rectTransform.anchoredPosition;
        // Replaces any inspector-assigned images with the first child and that child's first
        // child, then makes both fully transparent.
        image = transform.GetChild(0).GetComponent<Image>();
        image1 = transform.GetChild(0).transform.GetChild(0).GetComponent<Image>();
        
        Color color = image.color;
        color.a = 0f;
        image.color = color;
        
        Color color1 = image1.color;
        color1.a = 0f;
        image1.color = color1;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        var contentPosition = content.anchoredPosition;

        // This clamps the content after ScrollRect has moved it; for example, with radius 100,
        // (120,160) has magnitude 200 and becomes (60,80).
        if (contentPosition.magnitude > radius)
        {
            contentPosition = contentPosition.normalized * radius;
            SetContentAnchoredPosition(contentPosition);
        }
    }
    
    public void OnPointerDown(PointerEventData eventData) 
    {
        Debug.Log("daa");
        Color color = image.color;
        color.a = 0.2f;
        image.color = color;

        Color color1 = image1.color;
        color1.a = 1f;
        image1.color = color1;
        
        Vector2 touchPosition = eventData.position;
        Vector2 localPosition;
        // Converts the touch point into the parent's local space, then moves the whole joystick
        // there.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            transform.parent as RectTransform,
            touchPosition,
            eventData.pressEventCamera,
            out localPosition
        );
        MoveToPosition(localPosition);
    }
    private void MoveToPosition(Vector2 position)
    {
        rectTransform.anchoredPosition = position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Restores the anchored position recorded in Start, so the joystick always returns to the
        // same spot.
        MoveToPosition(originalPosition);
        Color color = image.color;
        color.a = 0f;
        image.color = color;

        Color color1 = image1.color;
        color1.a = 0f;
        image1.color = color1;
    }
    
    private void Update()
    {
        Debug.Log("asdad");
        output = (Vector2)content.localPosition / radius;
    }
}
