using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button whose Text shows one of two labels.
/// </summary>
public class TextButton : MonoBehaviour
{
    public string onText;
    public string offText;

    public void ChangeText(bool on)
    {
        GetComponent<Text>().text = on ? onText : offText;
    }
}
