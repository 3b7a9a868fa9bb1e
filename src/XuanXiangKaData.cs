/*
 * Data for a XuanXiangKa: name, info text, a Resources path for its sprite, and the function name
 * that becomes buttonFun; a static list collects the entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XuanXiangKaData : UnityEngine.Object
//代表选项卡需要的数据
{
    /// <summary>
    /// Static, so each call to InitXuanXiangKaData appends five more entries; two calls yield ten.
    /// </summary>
    static public List<XuanXiangKaData> list = new List<XuanXiangKaData>();

    //卡面
    public string kaName;
    public string kaInfo;
    public string kaRes;
    public string kaFun;
    //完成选择之后产生的效果
    
    public XuanXiangKaData(string kaName, string kaInfo, string kaRes ,string kaFun)
    {
        this.kaName = kaName;
        this.kaInfo = kaInfo;
        this.kaRes = kaRes;
        this.kaFun = kaFun;
    }

    static public void InitXuanXiangKaData()
    {
        // All five entries are identical: the same name and info, the Nengli/yeman sprite path and
        // TestFun.
        list.Add(new XuanXiangKaData("野蛮","这是野蛮", "Nengli/yeman", "TestFun"));
        list.Add(new XuanXiangKaData("野蛮", "这是野蛮", "Nengli/yeman", "TestFun"));
        list.Add(new XuanXiangKaData("野蛮", "这是野蛮", "Nengli/yeman", "TestFun"));
        list.Add(new XuanXiangKaData("野蛮", "这是野蛮", "Nengli/yeman", "TestFun"));
        list.Add(new XuanXiangKaData("野蛮", "这是野蛮", "Nengli/yeman", "TestFun"));
    }
}
