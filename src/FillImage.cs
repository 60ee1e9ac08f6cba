/*
 * Wraps a UI Image so that setting the fill also recolours it: below 0.3 uses good, from 0.3 up to
 * 0.65 uses middle, and 0.65 or more uses bad.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FillImage
{
    public Image image;
    public float fillAmount
    {
        get
        {
            return image.fillAmount;
        }
        set
        {
            image.fillAmount = value;

            if (value < 0.3f)
            {
                image.color = good;
            }
            else if (value >= 0.3f && value < 0.65f)
            {
                image.color = middle;
            }
            else
            {
                image.color = bad;
            }
                
        }
    }
    public Color good, middle, bad;
}
