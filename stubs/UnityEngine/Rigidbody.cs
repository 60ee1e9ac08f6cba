// Stand-in of Unity's Rigidbody: each frame moves its object by velocity x deltaTime.
namespace UnityEngine;

public class Rigidbody : Component
{
    public Vector3 velocity;
}
