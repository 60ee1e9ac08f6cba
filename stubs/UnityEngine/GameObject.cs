// Stand-in of Unity's GameObject: components, activation, tags, messages and look-up by name.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    internal bool kept;
    private bool _activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        tag = "Untagged";
        transform = new Transform();
        transform.gameObject = this;
        components.Add(transform);
        Engine.objects.Add(this);
    }

    public Transform transform { get; private set; }
    public string tag { get; set; }
    public bool activeSelf { get { return _activeSelf; } }

    public bool activeInHierarchy
    {
        get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public void SetActive(bool value)
    {
        if (_activeSelf == value)
        {
            return;
        }
        _activeSelf = value;
        if (Engine.building == 0 && (transform.parent == null || transform.parent.gameObject.activeInHierarchy))
        {
            Engine.Activate(this, value, false);
        }
    }

    public bool CompareTag(string tag)
    {
        return this.tag == tag;
    }

    /// <summary>
    /// Only the one component is added here; Unity's AddComponent also adds any components that the
    /// type names with RequireComponent.
    /// </summary>
    public T AddComponent<T>() where T : Component
    {
        var component = System.Activator.CreateInstance<T>();
        component.gameObject = this;
        components.Add(component);
        var behaviour = component as Behaviour;
        if (behaviour != null && Engine.building == 0 && activeInHierarchy)
        {
            Engine.Wake(behaviour);
        }
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        foreach (var component in components)
        {
            if (component is T)
            {
                return (T)component;
            }
        }
        return null;
    }

    /// <summary>
    /// Calls the method on every script of the object; a text argument is converted to the
    /// method's parameter type.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        bool received = false;
        foreach (var component in components.ToArray())
        {
            received |= Engine.Send(component, methodName, value == null ? new object[0] : new[] { value });
        }
        if (!received)
        {
            Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }
}
