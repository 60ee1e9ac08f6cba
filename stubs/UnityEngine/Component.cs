// Stand-in of Unity's Component: a part of a GameObject.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// GetComponentsInChildren includes inactive children, unlike Unity's, which by default skips them.
/// </summary>
public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform { get { return gameObject.transform; } }
    public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

    public override string name
    {
        get { return gameObject.name; }
        set { gameObject.name = value; }
    }

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }

    /// <summary>
    /// The object's own components first, then each child's, in hierarchy order.
    /// </summary>
    public T[] GetComponentsInChildren<T>() where T : Component
    {
        var found = new List<T>();
        Collect(transform, found);
        return found.ToArray();
    }

    private static void Collect<T>(Transform transform, List<T> found) where T : Component
    {
        foreach (var component in transform.gameObject.components)
        {
            if (component is T)
            {
                found.Add((T)component);
            }
        }
        foreach (var child in transform.children)
        {
            Collect(child, found);
        }
    }
}
