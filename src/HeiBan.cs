/*
 * At Start, sets the shown position to the origin and the hidden position to 1500 on y.
 */
using UnityEngine;

public class Heiban : MyCommonObject
{

    public void Start()
    {
        showPosition = new Vector2(0, 0);
        hidePosition = new Vector2(0, 1500);
    }
}
