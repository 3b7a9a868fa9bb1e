/*
 * Awake registers this as cm.lajixiang; DeleteOldImage destroys every child, from the last index
 * down.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lajixiang : MonoBehaviour
{
    public CardManager cm;

    public void Awake()
    {
        cm.lajixiang = this;
    }
    
    
    //删除所有牌的图片
    public void DeleteOldImage()
    {
        for (int i = gameObject.transform.childCount - 1; i >= 0; i--)
        {
         Destroy (gameObject.transform.GetChild (i).gameObject);
        }
    }
    
}
