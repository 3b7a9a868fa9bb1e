/*
 * Fills the x2 panel with Baowu clones of a template taken from x1 and shows only the requested
 * number of them. Start fills baowuNames, takes the last Baowu in x1.list as baseBaowu, then
 * creates five clones named xiaoguijiangjun under x2. LoadPrX later resets every Baowu in x2.list
 * to loadable, clickable and inactive, then activates the first number of them.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;

/// <summary>
/// 时间Panel
/// </summary>
public class ShijianPanel : MyCommonObject
{

    public XuanzePanel x1;
    public XuanzePanel x2;

    public Baowu baseBaowu;
    public string[] baowuNames;

    public List<string> [] bs;

    public void Start()
    {
        // Holds 30 entries with repeats; baoxiang, for example, appears four times.
        baowuNames = new string[]{"baoxiang",
                                  "guaiwudongxue",
                                  "qiandai",
                                  "shangdian",
                                  "xiaoguijiangjun",
                                  "xiaoguiwushi",
                                  "yigui",
                                  "zhongli",
                                  "baoshi",
                                  "baoxiang",
                                  "guaiwudongxue",
                                  "qiandai",
                                  "shangdian",
                                  "xiaoguijiangjun",
                                  "xiaoguiwushi",
                                  "baoxiang",
                                  "guaiwudongxue",
                                  "qiandai",
                                  "shangdian",
                                  "xiaoguijiangjun",
                                  "xiaoguiwushi",
                                  "baoxiang",
                                  "guaiwudongxue",
                                  "qiandai",
                                  "shangdian",
                                  "xiaoguijiangjun",
                                  "xiaoguiwushi",
                                  "yigui",
                                  "zhongli",
                                  "baoshi"};

        // The loop keeps overwriting baseBaowu, so the last Baowu in x1.list becomes the template;
        // an empty list leaves baseBaowu unchanged.
        foreach (Baowu item in x1.list)
        {
            baseBaowu = item;
        }
        // Must come after the loop because CreateBaowu clones baseBaowu; x2.list gains five
        // entries.
        x2.list.Add(CreateBaowu("xiaoguijiangjun"));
        x2.list.Add(CreateBaowu("xiaoguijiangjun"));
        x2.list.Add(CreateBaowu("xiaoguijiangjun"));
        x2.list.Add(CreateBaowu("xiaoguijiangjun"));
        x2.list.Add(CreateBaowu("xiaoguijiangjun"));
    }

    public void LoadNewBaoWus()
    {
    }

    /// <summary>
    /// number must not exceed x2.list.Count, or arr[i] throws IndexOutOfRangeException. With five
    /// Baowu and number 3, all five are reset and hidden, then arr[0] through arr[2] are shown.
    /// </summary>
    public void LoadPrX(int level, int number)
    {
        foreach (Baowu item in x2.list)
        {
            item.canLoad = true;
            item.canBeClick = true;
            item.gameObject.SetActive(false);
        }
        Baowu[] arr = x2.list.ToArray();
        for (int i = 0; i < number; i++)
        {
            arr[i].gameObject.SetActive(true);
        }
    }

    public Baowu CreateBaowu(string name)
    {
        // Instantiate copies the template's whole GameObject; the clone is renamed through
        // baowuName and passed to cm.AddCardChild with x2's transform, but the caller must add it
        // to x2.list.
        Baowu bw = Instantiate(baseBaowu);
        bw.baowuName = name;
        cm.AddCardChild(bw, x2.transform);
        return bw;
    }
}
