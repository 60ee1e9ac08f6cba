// Stand-in of Unity's Debug: each call prints a line.
namespace UnityEngine;

public static class Debug
{
    public static void Log(object message)
    {
        System.Console.WriteLine(message);
    }

    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
        Log("Line " + start + " to " + end + " in " + color);
    }
}
