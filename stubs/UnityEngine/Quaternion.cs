// Stand-in of Unity's Quaternion: it keeps the Euler angles it was made from, each in 0 to 360.
namespace UnityEngine;

public struct Quaternion
{
    private Vector3 _euler;

    public Vector3 eulerAngles { get { return _euler; } }

    public static Quaternion Euler(float x, float y, float z)
    {
        return new Quaternion { _euler = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
    }

    private static float Wrap(float angle)
    {
        angle %= 360f;
        return angle < 0f ? angle + 360f : angle;
    }
}
