/*
 * Moves a camera up or down while a UI element is held down. Pointer down and pointer up set and
 * clear a shared flag. On each frame while the flag is set, the camera rises 0.1 units if this
 * object is named "up", and lowers otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonPressDetector : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Button myButton;
    [Header("拖拽GameObject/Main Camera")]
    public GameObject camera;
    [Space]
    private bool isPressed;

    void Update()
    {
        if (isPressed)
        {
            if (gameObject.name == "up")
            {
                // Height is measured from the camera's parent, which must exist. Rising stops once
                // the offset exceeds 30 and lowering stops once it drops below 0.5; each step is
                // 0.1 per frame, not scaled by frame time.
                if (camera.transform.position.y - camera.transform.parent.position.y > 30)
                {
                    return;
                }
                camera.transform.position = new Vector3(camera.transform.position.x, camera.transform.position.y + 0.1f, camera.transform.position.z);
            }
            else
            {
                if (camera.transform.position.y - camera.transform.parent.position.y < 0.5)
                {
                    return;
                }
                camera.transform.position = new Vector3(camera.transform.position.x, camera.transform.position.y - 0.1f, camera.transform.position.z);
            }
            Debug.Log("按钮正在被按下");
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isPressed = true;
        Debug.Log("按钮被按下");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPressed = false;
        Debug.Log("按钮停止按下");
    }
}
