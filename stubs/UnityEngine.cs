// Stand-in for Unity, which is not here: the members that src/ calls, and a frame loop.
namespace UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public record struct Vector2(float x, float y) { public override string ToString() => $"({x:0.##}, {y:0.##})"; }
public struct Quaternion { }
public class Transform { public Vector2 position; public Quaternion rotation; }
public record WaitForSeconds(float seconds);
/// <summary>
/// An axis that is not set gives 0 here, unlike Unity, which throws for an undefined axis.
/// </summary>
public static class Input { public static Dictionary<string, float> axes = new(); public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName); }
public static class Random { static System.Random random = new(); public static int Range(int min, int max) => random.Next(min, max); }
public class Behaviour : Component { public bool enabled = true; internal bool started; }
/// <summary>
/// Velocity moves the body with no gravity here, unlike Unity's default gravity scale of 1.
/// </summary>
public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collider2D : Component { }

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        // The rotation argument is ignored here, unlike Unity, which sets it on the copy.
        var copy = new GameObject { tag = original.tag, transform = new Transform { position = position } };
        Engine.scene.Add(copy);
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => { c.gameObject = copy; c.Wake(); });
        return copy;
    }

    /// <summary>
    /// Removal is immediate here, while Unity destroys the object after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => Engine.scene.Remove(gameObject);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    internal List<Component> components = new();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public static GameObject FindWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool awake;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Only non-public methods are found, so a public Update or Start is never called here, unlike
    /// Unity.
    /// </summary>
    internal void Send(string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    internal void Wake() { awake = true; Send("Awake"); }
}

public class MonoBehaviour : Behaviour
{
    public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

    IEnumerator Repeat(string methodName, float time, float repeatRate)
    {
        for (var wait = time; ; wait = repeatRate)
        {
            yield return new WaitForSeconds(wait);
            Send(methodName);
        }
    }
}

public static class Engine
{
    public static List<GameObject> scene = new();
    public static float time;
    static List<(float due, IEnumerator routine)> waits = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void Reset()
    {
        scene.Clear(); waits.Clear(); touching.Clear(); Input.axes.Clear(); time = 0;
    }

    public static void Frame(float dt)
    {
        foreach (var c in All<Component>().Where(c => !c.awake)) c.Wake();
        foreach (var b in All<Behaviour>().Where(b => b.enabled))
        {
            if (!b.started) { b.started = true; b.Send("Start"); }
            b.Send("Update");
        }
        foreach (var r in All<Rigidbody2D>())
        {
            var p = r.gameObject.transform.position;
            r.gameObject.transform.position = new Vector2(p.x + r.velocity.x * dt, p.y + r.velocity.y * dt);
        }
        // 1x1 boxes; each overlap stands as (a, b) and (b, a), so both sides hear of it.
        var now = (from a in All<Collider2D>() from b in All<Collider2D>() let p = a.gameObject.transform.position let q = b.gameObject.transform.position
                   where a != b && System.Math.Abs(p.x - q.x) < 1 && System.Math.Abs(p.y - q.y) < 1 select (a, b)).ToHashSet();
        foreach (var (a, b) in now.Except(touching)) a.gameObject.components.ForEach(c => c.Send("OnTriggerEnter2D", b));
        touching = now;
        time += dt;
        foreach (var w in waits.Where(w => w.due <= time).ToList())
        {
            waits.Remove(w);
            Run(w.routine);
        }
    }

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext()) waits.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
    }

    static List<T> All<T>() => scene.SelectMany(g => g.components.OfType<T>()).ToList();
}
