// Stand-in of Unity's UI RawImage.
namespace UnityEngine.UI;

public class RawImage : Behaviour
{
    public Texture texture;
}
