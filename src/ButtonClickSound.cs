using UnityEngine;

public class ButtonClickSound : Singleton<ButtonClickSound>
{
    /// <summary>
    /// Sounds follow GameData's convention: 0 is on.
    /// </summary>
    public void Play()
    {
        if (GameData.Sounds == 0)
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
