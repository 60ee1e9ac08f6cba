// Stand-in of Unity's Time: every frame of the engine stand-in is one fixed step.
namespace UnityEngine;

public static class Time
{
    public static float timeScale = 1f;

    public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
}
