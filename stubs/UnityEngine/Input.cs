// Stand-in of Unity's Input: the host sets the accelerometer and presses keys for one frame.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

    public static Vector3 acceleration { get; set; }

    public static void PressKey(KeyCode key)
    {
        keysDown.Add(key);
    }

    public static bool GetKeyDown(KeyCode key)
    {
        return keysDown.Contains(key);
    }
}
