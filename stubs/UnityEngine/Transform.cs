// Stand-in of Unity's Transform: a world position and rotation, and the object's place in the
// hierarchy. Directions follow the yaw alone.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    private Transform _parent;
    internal List<Transform> children = new List<Transform>();

    /// <summary>
    /// Positions here are world positions only, so moving a parent leaves its children in place,
    /// unlike Unity, where children move with their parent.
    /// </summary>
    public Vector3 position { get; set; }
    public Quaternion rotation { get; set; }

    public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

    public Vector3 forward
    {
        get
        {
            var yaw = rotation.eulerAngles.y * System.Math.PI / 180;
            return new Vector3((float)System.Math.Sin(yaw), 0f, (float)System.Math.Cos(yaw));
        }
    }

    public Vector3 right
    {
        get
        {
            var yaw = rotation.eulerAngles.y * System.Math.PI / 180;
            return new Vector3((float)System.Math.Cos(yaw), 0f, -(float)System.Math.Sin(yaw));
        }
    }

    public Transform parent
    {
        get { return _parent; }
        set
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = value;
            if (value != null)
            {
                value.children.Add(this);
            }
        }
    }
}
