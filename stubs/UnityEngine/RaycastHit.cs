// Stand-in of Unity's RaycastHit.
namespace UnityEngine;

public struct RaycastHit
{
    public float distance;
}
