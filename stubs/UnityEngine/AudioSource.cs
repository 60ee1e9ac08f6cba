// Stand-in of Unity's AudioSource: prints what a player would hear.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public float volume = 1f;

    public void Play()
    {
        Debug.Log("Sound: " + name + " plays at volume " + volume * AudioListener.volume);
    }

    public void Stop()
    {
        Debug.Log("Sound: " + name + " stops");
    }
}
