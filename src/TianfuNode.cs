/*
 * Button image holding references to other TianfuNode objects, plus the tianfuMiaoshu string and
 * the tianfuLevel integer starting at 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TianfuNode : BaseButtonImage
{
    public List<TianfuNode> xianglinTianfu = new List<TianfuNode>();
    public string tianfuMiaoshu = "";
    public int tianfuLevel = 0;
    public void Awake()
    {
        
    }
}
