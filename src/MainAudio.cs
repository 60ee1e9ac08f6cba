/*
 * Controls the AudioSource on this object; Volume scales its input by 0.15, so 1 becomes 0.15.
 */
using UnityEngine;

public class MainAudio : Singleton<MainAudio>
{
    public void Volume(float value)
    {
        GetComponent<AudioSource>().volume = value*0.15f;
    }

    public void Play()
    {
        GetComponent<AudioSource>().Play();
    }

    public void Stop()
    {
        GetComponent<AudioSource>().Stop();
    }
}
