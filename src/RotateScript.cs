/*
 * Turns the view from the right ScrollCircle joystick. Horizontal input yaws RotationTarget around
 * the up axis, and vertical input accumulates into a pitch clamped to ±90 that sets this
 * transform's local rotation.
 */
using UnityEngine;

//功能是，拖动右侧摇杆，跟随摇杆的移动而转动，控制视角方向，
public class RotateScript : MonoBehaviour
{
    public float RotateSensitivity = 400;   //灵敏度
    private float rotateX;
    private float rotateY;
    public float xRotation;
    
    [Header("拖拽Canvas/right")] 
    public ScrollCircle scroll_right;
    [Space]
    public Transform RotationTarget;

    void Start()
    {
    }

    void Update()
    {
        rotateX = scroll_right.output.x * RotateSensitivity * Time.deltaTime; //摇杆移动的大小
        rotateY = scroll_right.output.y * RotateSensitivity*Time.deltaTime; //摇杆移动的大小
        
        //攝影機上下轉(角度不超過 90 度或小於 -90 度)
        xRotation -= rotateY;
        xRotation = Mathf.Clamp(xRotation, -90, 90);
        RotationTarget.Rotate(Vector3.up * rotateX);
        // The 12-degree offset is added after clamping, so the applied pitch ranges from -78 to
        // 102.
        transform.localRotation = Quaternion.Euler(xRotation+12, 0f, 0f);
    }
}
