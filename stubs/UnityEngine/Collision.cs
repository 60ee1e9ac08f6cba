// Stand-in of Unity's Collision, made by the host when physics reports a contact.
namespace UnityEngine;

public class Collision
{
    public GameObject gameObject;
    public Vector3 relativeVelocity;
}
