// Stand-in of Unity's UI Image.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public float fillAmount = 1f;
    public Color color = Color.white;
    public Sprite sprite;
}
