/*
 * Builds a small Unity-style scene in code and plays it without the engine. The scene has a player
 * with a controller and move script, and a camera child with a rotate script. A canvas holds two
 * joysticks, two camera buttons, a field-of-view slider and a scene switcher. The constructor
 * wires every reference, then sends Start to each object in creation order. Frames sends Update
 * the same way, once per frame, and Main drives one touch session and prints the outcome.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine's part: lays the scene out in code, calls Start, then plays frames.
public class ExampleScene
{
    public GameObject player, mainCamera, left, right, up, down, slider, switcher;
    readonly List<GameObject> objects = new();

    public ExampleScene()
    {
        player = Add("Player", null, false);
        var move = player.AddComponent<MoveScript>();
        move.PlayerController = player.AddComponent<CharacterController>();
        mainCamera = Add("Main Camera", player, false);
        mainCamera.transform.localPosition = new Vector3(0, 2, 0);
        var rotate = mainCamera.AddComponent<RotateScript>();
        rotate.RotationTarget = player.transform;

        var canvas = Add("Canvas", null);
        left = Add("Left", canvas);
        left.transform.localPosition = Vector3.up * -300;
        move.scroll = Joystick(left);
        right = Add("right", canvas);
        rotate.scroll_right = Joystick(right);
        up = Add("up", canvas);
        up.AddComponent<ButtonPressDetector>().camera = mainCamera;
        down = Add("down", canvas);
        down.AddComponent<ButtonPressDetector>().camera = mainCamera;
        slider = Add("Slider", canvas);
        var fov = slider.AddComponent<CameraFOVController>();
        fov.camera = mainCamera.AddComponent<Camera>();
        fov.fovSlider = slider.AddComponent<Slider>();
        switcher = Add("Switch", canvas);
        switcher.AddComponent<SceneSwitcher>().SceneName = "Level2";

        // Sent only once every field above is assigned.
        foreach (var o in objects)
        {
            o.SendMessage("Start");
        }
    }

    /// <summary>
    /// The RectTransform goes on before the parent is set, since adding it replaces the Transform;
    /// the other way round, the parent would keep the dropped Transform as its child.
    /// </summary>
    GameObject Add(string name, GameObject parent, bool rect = true)
    {
        var o = new GameObject(name);
        if (rect)
        {
            o.AddComponent<RectTransform>();
        }
        o.transform.parent = parent?.transform;
        objects.Add(o);
        return o;
    }

    /// <summary>
    /// The node must be made with a RectTransform, as the cast requires; the knob under its
    /// Background child becomes the ScrollCircle's content.
    /// </summary>
    ScrollCircle Joystick(GameObject o)
    {
        ((RectTransform)o.transform).sizeDelta = new Vector2(200, 200);
        var background = Add("Background", o);
        background.AddComponent<Image>();
        var knob = Add("Knob", background);
        knob.AddComponent<Image>();
        var scroll = o.AddComponent<ScrollCircle>();
        scroll.content = (RectTransform)knob.transform;
        return scroll;
    }

    /// <summary>
    /// Time.deltaTime stays 0.02, so each frame is 0.02 s and 50 frames make one second.
    /// </summary>
    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            foreach (var o in objects)
            {
                o.SendMessage("Update");
            }
        }
    }

    static void Main()
    {
        var scene = new ExampleScene();
        var stick = scene.left.GetComponent<ScrollCircle>();
        // A delta of (0, 100) drags the left knob straight up by half the stick's 200 size.
        var touch = new PointerEventData { position = new Vector2(120, 80), delta = new Vector2(0, 100) };
        stick.OnPointerDown(touch);
        stick.OnDrag(touch);
        scene.Frames(50);
        stick.OnEndDrag(touch);
        stick.OnPointerUp(touch);
        var up = scene.up.GetComponent<ButtonPressDetector>();
        up.OnPointerDown(touch);
        scene.Frames(20);
        up.OnPointerUp(touch);
        scene.slider.GetComponent<Slider>().value = 0.5f;
        scene.switcher.GetComponent<SceneSwitcher>().sw();
        var p = scene.player.transform.position;
        Console.WriteLine($"Player: ({p.x:F2}, {p.y:F2}, {p.z:F2})");
        Console.WriteLine($"Camera height: {scene.mainCamera.transform.position.y - p.y:F2}");
        Console.WriteLine($"Field of view: {scene.mainCamera.GetComponent<Camera>().fieldOfView}");
        Console.WriteLine($"Scene: {SceneManager.GetActiveScene().name}");
    }
}
