// Stand-in of Unity's TextAnchor.
namespace UnityEngine;

public enum TextAnchor
{
    UpperCenter
}
