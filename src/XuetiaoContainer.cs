/*
 * On Awake, registers itself as cm.xuetiaoContainer, but only when no container is set yet.
 */
using UnityEngine;
using UnityEngine.UI;

public class XuetiaoContainer : MonoBehaviour
{
    public CardManager cm;

    public void Awake()
    {
        if (cm.xuetiaoContainer == null)
        {
            cm.xuetiaoContainer = this;
        }
    }
}
