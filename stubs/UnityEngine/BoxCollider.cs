// Stand-in of Unity's BoxCollider: a box of the given size around position + center.
namespace UnityEngine;

public class BoxCollider : Component
{
    public Vector3 center;
    public Vector3 size = new Vector3(1f, 1f, 1f);
}
