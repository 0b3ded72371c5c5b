// A stand-in for the Unity engine's core.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class GameObject
{
    public string name;
    public Transform transform;
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }

    // An added RectTransform replaces the Transform.
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        if (component is Transform t)
        {
            components.Remove(transform);
            transform = t;
        }
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Private methods too, as in the engine.
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            // A name no component has is skipped silently here; Unity by default logs an error
            // when no receiver is found.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
    readonly List<Transform> children = new();
    Transform parentTransform;

    // Keeps the local position and rotation.
    public Transform parent
    {
        get => parentTransform;
        set
        {
            // Unity's parent setter keeps the world position instead, changing the local values.
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position);
    }

    public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
    public Vector3 forward => rotation * new Vector3(0, 0, 1);
    public Vector3 right => rotation * new Vector3(1, 0, 0);

    public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

    public Transform GetChild(int index) => children[index];
}

// Anchors at the parent's pivot.
public class RectTransform : Transform
{
    public Vector2 sizeDelta;
    public Rect rect => new Rect { size = sizeDelta };

    public Vector2 anchoredPosition
    {
        get => localPosition;
        set => localPosition = new Vector3(value.x, value.y, localPosition.z);
    }
}

public struct Rect
{
    public Vector2 size;
}

public static class RectTransformUtility
{
    // A screen-space overlay canvas at scale 1.
    public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
    {
        localPoint = (Vector3)screenPoint - rect.position;
        return true;
    }
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public float magnitude => MathF.Sqrt(x * x + y * y);
    /// <summary>
    /// A zero vector gives NaN components here; Unity returns the zero vector.
    /// </summary>
    public Vector2 normalized => this / magnitude;

    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 up => new Vector3(0, 1, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

// a * b turns by b, then by a.
public struct Quaternion
{
    System.Numerics.Quaternion value;

    public static Quaternion Euler(float x, float y, float z)
    {
        const float radians = MathF.PI / 180;
        return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians) };
    }

    internal Quaternion Inverse() => new Quaternion { value = System.Numerics.Quaternion.Inverse(value) };

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { value = a.value * b.value };

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        var v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
        return new Vector3(v.X, v.Y, v.Z);
    }
}

public static class Mathf
{
    /// <summary>
    /// Throws when min exceeds max here; Unity's Mathf.Clamp does not throw.
    /// </summary>
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public struct Color
{
    public float r, g, b, a;
}

public class Camera : Component
{
    public float fieldOfView = 60;
}

// The ground is the plane y = 0.
public class CharacterController : Component
{
    public bool isGrounded { get; private set; }

    public void Move(Vector3 motion)
    {
        var target = transform.position + motion;
        isGrounded = target.y <= 0;
        transform.position = new Vector3(target.x, Math.Max(target.y, 0), target.z);
    }
}

public static class Input
{
    public static Dictionary<string, float> axes = new();

    /// <summary>
    /// An axis missing from axes gives 0 here; Unity throws for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    /// <summary>
    /// Fixed and settable here; Unity measures it each frame and gives no setter.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

public class SpaceAttribute : Attribute
{
}

public class HideInInspector : Attribute
{
}

public class SerializeField : Attribute
{
}
