/*
 * Exercises the example scene through xUnit, which builds a new JobTests, and so a fresh
 * ExampleScene, for each test. Static stub state such as Input.axes and the active scene carries
 * over between tests. Most tests feed pointer events straight to the joystick and button handlers,
 * step the scene with Frames, and compare positions, alphas and values with fixed expectations.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    readonly ExampleScene scene = new();

    /// <summary>
    /// Position and delta are both (x, y), so each drag moves the knob by the touch point.
    /// </summary>
    static PointerEventData Touch(float x, float y) => new PointerEventData { position = new Vector2(x, y), delta = new Vector2(x, y) };

    [Fact]
    public void JoystickShowsAtTouchKeepsKnobInCircleAndGoesHome()
    {
        var stick = scene.left.GetComponent<ScrollCircle>();
        var touch = Touch(30, 40);
        (float, float, float, float) Shown() => (scene.left.transform.position.y, stick.image.color.a, stick.image1.color.a, stick.output.y);
        stick.OnPointerDown(touch);
        stick.OnDrag(touch);
        scene.Frames(1);
        // The knob is at (30, 40), 50 out; 0.4 is 40 divided by 100, half the 200 size, and the
        // stick is expected to jump to the touch's y of 40.
        Assert.Equal((40f, 0.2f, 1f, 0.4f), Shown());
        stick.OnDrag(Touch(300, 400));
        scene.Frames(1);
        // The knob is now at (330, 440), 550 out; 0.8 is 440 / 550, the drag's direction scaled
        // back to length 1.
        Assert.Equal(0.8f, stick.output.y, 4);
        stick.OnEndDrag(touch);
        stick.OnPointerUp(touch);
        scene.Frames(1);
        Assert.Equal((-300f, 0f, 0f, 0f), Shown());
    }

    [Fact]
    public void PlayerWalksLandsAndJumpsOnlyFromTheGround()
    {
        var player = scene.player.transform;
        var stick = scene.left.GetComponent<ScrollCircle>();
        stick.OnDrag(Touch(0, 100));
        Input.axes["Jump"] = 0.5f;
        scene.Frames(12);
        Assert.Equal((0f, 3.3f), (player.position.y, MathF.Round(player.position.z, 4)));
        Input.axes["Jump"] = 1;
        scene.Frames(1);
        // Input.axes is static and outlives this scene, so Jump is removed here.
        Input.axes.Remove("Jump");
        stick.OnEndDrag(Touch(0, 0));
        scene.Frames(5);
        Assert.Equal((true, 5.1f), (player.position.y > 0, MathF.Round(player.position.z, 4)));
        scene.Frames(200);
        Assert.Equal(0, player.position.y);
    }

    [Fact]
    public void RightStickTurnsTheWalkAndTiltsTheCameraWithinLimits()
    {
        var look = scene.right.GetComponent<ScrollCircle>();
        look.OnDrag(Touch(100, 0));
        scene.Frames(11);
        look.OnEndDrag(Touch(0, 0));
        scene.left.GetComponent<ScrollCircle>().OnDrag(Touch(0, 100));
        scene.Frames(11);
        var walked = scene.player.transform.position;
        Assert.Equal(88 * MathF.PI / 180, MathF.Atan2(walked.x, walked.z), 4);
        look.OnDrag(Touch(0, 100));
        scene.Frames(20);
        Assert.Equal(MathF.Sin(78 * MathF.PI / 180), scene.mainCamera.transform.forward.y, 4);
    }

    [Fact]
    public void HeightButtonsStepTheCameraWithinLimitsWhileHeld()
    {
        var camera = scene.mainCamera.transform;
        var up = scene.up.GetComponent<ButtonPressDetector>();
        var touch = Touch(0, 0);
        up.OnPointerDown(touch);
        scene.Frames(400);
        up.OnPointerUp(touch);
        Assert.InRange(camera.position.y, 30.00001f, 30.11f);
        // Held together with "up", "down" would stand still.
        scene.down.GetComponent<ButtonPressDetector>().OnPointerDown(touch);
        scene.Frames(400);
        Assert.InRange(camera.position.y, 0.39f, 0.499f);
    }

    [Fact]
    public void SliderStartsAtCameraFieldOfViewAndSetsIt()
    {
        var slider = scene.slider.GetComponent<Slider>();
        // Both values fit fieldOfView = 10 + 90 × value: the default 60 gives 50/90, and 0.2 gives
        // 28.
        Assert.Equal(50f / 90, slider.value, 4);
        slider.value = 0.2f;
        Assert.Equal(28, scene.mainCamera.GetComponent<Camera>().fieldOfView, 4);
    }

    [Fact]
    public void SwitcherMakesTheNamedSceneActive()
    {
        scene.switcher.GetComponent<SceneSwitcher>().sw();
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }
}
