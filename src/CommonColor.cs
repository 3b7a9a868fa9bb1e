/*
 * Turns three lower-case color names into Unity colors, dividing 0–255 channel values by 255 to
 * get the 0–1 range Color expects.
 */
using UnityEngine;

public class CommonColor
{
    public CommonColor()
    {

    }
    public static Color GetColor(string colorName)
    {

        if (colorName.Equals("yellow"))
        {
            return new Color(255f / 255, 255f / 255, 110f / 255);
        }
        else if (colorName.Equals("green"))
        {
            return new Color(110f / 255, 255f / 255, 110f / 255);
        }
        else if (colorName.Equals("red"))
        {
            return new Color(255f / 255, 50f / 255, 50f / 255);
        }
        else
        {
            // Any other name, including a differently cased one, falls back to opaque black.
            return new Color(0f, 0f, 0f);
        }
    }
}
