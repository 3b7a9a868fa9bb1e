/*
 * MyCommonObject holding a list of ZhishitiaoItem entries, with no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class Zhishitiao : MyCommonObject
{
    public List<ZhishitiaoItem> list = new List<ZhishitiaoItem>();
}
