// Stand-in of Unity's Object: names, destroying, keeping across level loads, copies and look-ups.
namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public virtual string name { get; set; }

    public static void Destroy(Object obj)
    {
        Engine.destroyQueue.Add(obj);
    }

    /// <summary>
    /// This stub takes only a GameObject and marks its topmost parent; Unity's DontDestroyOnLoad
    /// takes any Object.
    /// </summary>
    public static void DontDestroyOnLoad(GameObject target)
    {
        var transform = target.transform;
        while (transform.parent != null)
        {
            transform = transform.parent;
        }
        transform.gameObject.kept = true;
    }

    public static GameObject Instantiate(GameObject original)
    {
        Engine.building++;
        var copy = Engine.Copy(original, null);
        copy.name = original.name + "(Clone)";
        Engine.building--;
        if (copy.activeSelf)
        {
            Engine.Activate(copy, true, true);
        }
        return copy;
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
