// Stand-in of Unity's Object: names, destroying, keeping across level loads, copies and look-ups.
namespace UnityEngine;

public class Object
{
    private string _name;
    internal bool destroyed;

    public virtual string name
    {
        get { return _name; }
        set { _name = value; }
    }

    public static void Destroy(Object obj)
    {
        Engine.destroyQueue.Add(obj);
    }

    public static void DontDestroyOnLoad(Object target)
    {
        var transform = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
        while (transform.parent != null)
        {
            transform = transform.parent;
        }
        transform.gameObject.kept = true;
    }

    public static T Instantiate<T>(T original) where T : Object
    {
        var gameObject = original as GameObject;
        Engine.building++;
        var copy = Engine.Copy(gameObject, null);
        copy.name = gameObject.name + "(Clone)";
        Engine.building--;
        if (copy.activeSelf)
        {
            Engine.Activate(copy, true, true);
        }
        return copy as T;
    }

    internal Object Clone()
    {
        var copy = (Object)MemberwiseClone();
        copy.destroyed = false;
        return copy;
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (var gameObject in Engine.objects)
        {
            if (gameObject.activeInHierarchy)
            {
                foreach (var component in gameObject.components)
                {
                    if (component is T)
                    {
                        return component as T;
                    }
                }
            }
        }
        return null;
    }

    public static bool operator ==(Object a, Object b)
    {
        bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
        return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }
}
