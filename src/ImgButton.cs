/*
 * Swaps an Image between an on sprite and an off sprite; the parameterless ChangeSprite treats any
 * sprite other than onSprite as off and so switches to onSprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImgButton : MonoBehaviour
{
    public Sprite onSprite;
    public Sprite offSprite;
    public Image image;

    void Awake()
    {
        image = GetComponent<Image>();
    }

    public void ChangeSprite()
    {
        image.sprite = image.sprite == onSprite ? offSprite : onSprite;
    }

    public void ChangeSprite(bool on)
    {
        image.sprite = on ? onSprite : offSprite;
    }
}
