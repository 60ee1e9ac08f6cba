using UnityEngine;

/// <summary>
/// A screen of the menu or the race.
/// </summary>
public class UICanvas : MonoBehaviour
{
    public void Fade(bool show)
    {
        gameObject.SetActive(show);
    }
}
