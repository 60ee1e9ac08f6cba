// Stand-in of Unity's KeyCode: the keys the game reads.
namespace UnityEngine;

public enum KeyCode
{
    Escape
}
