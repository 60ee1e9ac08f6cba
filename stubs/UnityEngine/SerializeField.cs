// Stand-in of Unity's SerializeField attribute: a private field that the level sets.
namespace UnityEngine;

public class SerializeField : System.Attribute
{
}
