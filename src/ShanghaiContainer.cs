/*
 * Awake registers the first instance to wake as its CardManager's ShanghaiContainer; cm must
 * already be set when Awake runs.
 */
using UnityEngine;

public class ShanghaiContainer : MonoBehaviour
{
    public CardManager cm;

    public ShanghaiContainer()
    {

    }


    public void Awake()
    {
        if (cm.ShanghaiContainer == null)
        {
            cm.ShanghaiContainer = this;
        }
    }
}
