// Engine stand-in: the registry of level builders and the frame loop that runs the scripts in
// Unity's order. Public for the host program (example/) and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Holds the level builders, every live object, and the queues of destroys, Invoke timers and
/// coroutines that Frame works through. Unlike Unity's physics, Frame only moves each active
/// Rigidbody by its velocity times deltaTime, with no collision or gravity step, so contacts come
/// only as sent messages. A coroutine waiting on a level load resumes inside the same Frame call
/// that builds the level. Messages are looked up by name and argument count, private ones included,
/// and cached per type, so a missing method costs one search per type.
/// </summary>
public static class Engine
{
    public const float FrameStep = 1f / 30f;

    /// <summary>
    /// Builds each level by name, as its level file would.
    /// </summary>
    public static Dictionary<string, Action> Levels = new Dictionary<string, Action>();
    public static bool Quitted;

    internal static List<GameObject> objects = new List<GameObject>();
    internal static List<Object> destroyQueue = new List<Object>();
    internal static List<InvokeTimer> timers = new List<InvokeTimer>();
    internal static List<RunningCoroutine> coroutines = new List<RunningCoroutine>();
    internal static int building;
    internal static string pendingLevel;
    internal static AsyncOperation pendingLoad;
    private static int _frameCount;
    private static Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

    public static IReadOnlyList<GameObject> Objects { get { return objects; } }

    /// <summary>
    /// Physics, Start, Update, Invoke timers and coroutines, LateUpdate, then destroys and the
    /// pending level load.
    /// </summary>
    public static void Frame()
    {
        foreach (var gameObject in objects.ToArray())
        {
            var body = gameObject.GetComponent<Rigidbody>();
            if (body != null && gameObject.activeInHierarchy)
            {
                gameObject.transform.position += body.velocity * Time.deltaTime;
            }
        }
        var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
        foreach (var script in scripts.Where(Runs))
        {
            if (!script.started && script.awoken)
            {
                script.started = true;
                Send(script, "Start");
            }
        }
        foreach (var script in scripts.Where(Runs))
        {
            Send(script, "Update");
        }
        foreach (var timer in timers.ToArray())
        {
            if (timer.owner.destroyed)
            {
                timers.Remove(timer);
            }
            else if (timer.owner.gameObject.activeInHierarchy && (timer.left -= Time.deltaTime) <= 0f)
            {
                if (timer.repeat > 0f)
                {
                    timer.left += timer.repeat;
                }
                else
                {
                    timers.Remove(timer);
                }
                Send(timer.owner, timer.method);
            }
        }
        foreach (var coroutine in coroutines.ToArray())
        {
            var load = coroutine.routine.Current as AsyncOperation;
            if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
            {
                coroutines.Remove(coroutine);
            }
            else if (coroutine.frame != _frameCount && (load == null || load.isDone))
            {
                Step(coroutine);
            }
        }
        foreach (var script in scripts.Where(Runs))
        {
            Send(script, "LateUpdate");
        }
        foreach (var obj in destroyQueue.ToArray())
        {
            DestroyNow(obj);
        }
        destroyQueue.Clear();
        Input.keysDown.Clear();
        if (pendingLevel != null)
        {
            var load = pendingLoad;
            LoadLevel(pendingLevel);
            load.isDone = true;
            foreach (var coroutine in coroutines.Where(c => c.routine.Current == load).ToArray())
            {
                Step(coroutine);
            }
        }
        _frameCount++;
    }

    private static bool Runs(Behaviour script)
    {
        return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Destroys what DontDestroyOnLoad did not keep, builds the level, then wakes its active
    /// objects once all their fields are set. The host loads the first level so.
    /// </summary>
    public static void LoadLevel(string levelName)
    {
        pendingLevel = null;
        foreach (var gameObject in objects.Where(o => o.transform.parent == null && !o.kept).ToArray())
        {
            DestroyNow(gameObject);
        }
        Application.loadedLevelName = levelName;
        var first = objects.Count;
        building++;
        Levels[levelName]();
        building--;
        foreach (var gameObject in objects.Skip(first).Where(o => o.transform.parent == null && o.activeSelf).ToArray())
        {
            Activate(gameObject, true, true);
        }
    }

    private static void DestroyNow(Object obj)
    {
        var component = obj as Component;
        if (component != null)
        {
            component.gameObject.components.Remove(component);
            component.destroyed = true;
            return;
        }
        var gameObject = (GameObject)obj;
        foreach (var child in gameObject.transform.children.ToArray())
        {
            DestroyNow(child.gameObject);
        }
        foreach (var part in gameObject.components)
        {
            part.destroyed = true;
        }
        gameObject.destroyed = true;
        gameObject.transform.parent = null;
        objects.Remove(gameObject);
    }

    internal static void Activate(GameObject gameObject, bool on, bool wakeOnly)
    {
        foreach (var behaviour in gameObject.components.OfType<Behaviour>().ToArray())
        {
            if (on && !behaviour.awoken)
            {
                Wake(behaviour);
            }
            else if (behaviour.awoken && behaviour.enabled && !(on && wakeOnly))
            {
                Send(behaviour, on ? "OnEnable" : "OnDisable");
            }
        }
        foreach (var child in gameObject.transform.children.ToArray())
        {
            if (child.gameObject.activeSelf)
            {
                Activate(child.gameObject, on, wakeOnly);
            }
        }
    }

    internal static void Wake(Behaviour behaviour)
    {
        behaviour.awoken = true;
        Send(behaviour, "Awake");
        if (behaviour.enabled)
        {
            Send(behaviour, "OnEnable");
        }
    }

    internal static GameObject Copy(GameObject original, Transform parent)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.SetActive(original.activeSelf);
        copy.transform.position = original.transform.position;
        copy.transform.rotation = original.transform.rotation;
        copy.transform.parent = parent;
        foreach (var component in original.components.Where(c => !(c is Transform)))
        {
            var part = (Component)component.Clone();
            part.gameObject = copy;
            var behaviour = part as Behaviour;
            if (behaviour != null)
            {
                behaviour.awoken = behaviour.started = false;
            }
            copy.components.Add(part);
        }
        foreach (var child in original.transform.children.ToArray())
        {
            Copy(child.gameObject, copy.transform);
        }
        return copy;
    }

    internal static void Step(RunningCoroutine coroutine)
    {
        coroutine.frame = _frameCount;
        coroutines.Remove(coroutine);
        if (coroutine.routine.MoveNext())
        {
            coroutines.Add(coroutine);
        }
    }

    /// <summary>
    /// Calls a script's message, found by name on its class and its bases, private ones
    /// included; a text argument is converted to the parameter's type. An exception is printed
    /// and the frame goes on, as in Unity.
    /// </summary>
    internal static bool Send(Component target, string methodName, params object[] arguments)
    {
        var method = target is MonoBehaviour ? Find(target.GetType(), methodName, arguments.Length) : null;
        if (method == null)
        {
            return false;
        }
        var parameters = method.GetParameters();
        for (int i = 0; i < arguments.Length; i++)
        {
            if (arguments[i] is string && parameters[i].ParameterType != typeof(string))
            {
                arguments[i] = Convert.ChangeType(arguments[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
            }
        }
        try
        {
            method.Invoke(target, arguments);
        }
        catch (TargetInvocationException e)
        {
            Debug.Log("Exception in " + target.name + "." + methodName + ": " + e.InnerException.Message);
        }
        return true;
    }

    private static MethodInfo Find(Type type, string methodName, int count)
    {
        var key = type.FullName + "." + methodName + "/" + count;
        MethodInfo method;
        if (!_methods.TryGetValue(key, out method))
        {
            for (var t = type; method == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count);
            }
            _methods[key] = method;
        }
        return method;
    }
}
