// Plain stand-in for the Unity engine: only what the scripts and the example call. Rotations are yaw only.
using System.Collections;
using System.Reflection;
namespace UnityEngine;

public class Object
{
    public static implicit operator bool(Object o) => o != null;
}

public class HideInInspector : Attribute
{
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    public string name, tag;
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        all.Add(this);
        foreach (var type in types)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
        }
    }

    public static GameObject Find(string name) => all.Find(g => g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
        {
            // Only non-public instance methods are found here, and a message nobody receives is
            // skipped silently; Unity also calls public methods and by default logs an error when
            // there is no receiver.
            c.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add(routine);
    }

    public void Frame(float deltaTime)
    {
        // deltaTime is set as given, ignoring timeScale, while Unity scales it.
        Time.deltaTime = deltaTime;
        gameObject.SendMessage("Update");
        foreach (var r in routines.ToArray())
        {
            // Every yielded value is cast to WaitForSeconds; Unity also accepts null and other
            // yield instructions.
            if ((((WaitForSeconds)r.Current).seconds -= deltaTime) <= 0 && !r.MoveNext()) routines.Remove(r);
        }
    }
}

public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Mathf
{
    public static float MoveTowards(float current, float target, float maxDelta) => Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

    public static float Distance(Vector3 a, Vector3 b)
    {
        var d = a - b;
        return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}

public struct Quaternion
{
    public float y;
    public static Quaternion LookRotation(Vector3 forward) => new() { y = MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI };

    public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegrees)
    {
        var turn = ((to.y - from.y) % 360 + 540) % 360 - 180;
        return new() { y = from.y + Math.Clamp(turn, -maxDegrees, maxDegrees) };
    }
}

public class Transform : Object
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 localEulerAngles { get => new(0, rotation.y, 0); set => rotation.y = value.y; }
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public float volume = 1, pitch = 1;
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class Collision
{
    public GameObject gameObject;
}
