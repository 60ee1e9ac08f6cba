// Stand-in of Unity's Mathf.
namespace UnityEngine;

public static class Mathf
{
    public static float Clamp(float value, float min, float max)
    {
        return value < min ? min : value > max ? max : value;
    }

    public static int FloorToInt(float f)
    {
        return (int)System.Math.Floor(f);
    }
}
