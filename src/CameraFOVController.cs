/*
 * Drives a camera's field of view from a slider, mapping slider values 0–1 linearly to 10–100
 * degrees.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CameraFOVController : MonoBehaviour
{
    
    [Header("拖拽GameObject/Main Camera")]
    public Camera camera;
    [Space]
    [Header("拖拽Canvas/Slider")]
    public Slider fovSlider;

    void Start()
    {
        // This is set before the listener is added, so it does not call OnFOVSliderChanged; for
        // example, 60 degrees gives (60-10)/90 ≈ 0.556.
        fovSlider.value = (camera.fieldOfView - 10f) / 90f;
        fovSlider.onValueChanged.AddListener(OnFOVSliderChanged);
    }

    void OnFOVSliderChanged(float value)
    {
        camera.fieldOfView = 10 + 90 * value;
    }
}
