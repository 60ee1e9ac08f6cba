// Stand-in of Unity's AudioListener: the master volume.
namespace UnityEngine;

public static class AudioListener
{
    public static float volume = 1f;
}
