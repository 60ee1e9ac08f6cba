// Stand-in of Unity's Texture: a blank placeholder with a name.
namespace UnityEngine;

public class Texture : Object
{
}
