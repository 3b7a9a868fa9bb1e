/*
 * Runs a pool of option cards kept in the static list, where a card is free while its beUse is
 * false. ShowXuanxiangka first frees the whole pool. It then takes n random entries from
 * XuanXiangKaData.list, building that data if it is empty, and gives each entry a free card placed
 * in a row centred on x = 0. Finally it moves cm.xuanPaiQu to y = 1500, locks its movement and
 * shows cm.dangBan. HideXuanxiangka frees the cards and hides dangBan. Runfun calls a public
 * method of this class by its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

using UnityEngine;

public class ButtonManager
{
    public static List<XuanXiangKa> list = new List<XuanXiangKa>();
    public CardManager cm;

    public void TestFun(XuanXiangKa bb)
    {
        Debug.Log("testFun");
        cm.xxkCon.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
    }

    public void Runfun(string funName, object[] args)
    {
        GetType().GetMethod(funName).Invoke(this, args);
    }


    public void ChupaiClick(object obj) 
    {
        Debug.Log("除牌被点击了");
    }

    public XuanXiangKa GetXuanXiangka()
    {
        foreach (var x in list)
        {
            if (!x.beUse)
            {
                return x;
            }
        }

        return null;
    }

    public XuanXiangKa GetXuanXiangka(Vector2 v2)
    {
        var xxk = GetXuanXiangka();
        if (xxk != null)
        {
            xxk.SetPosition(v2);
            return xxk;
        }
        else return null;
    }

    
    
    public void ShowXuanxiangka(int n, float jiange)
    {
        HideXuanxiangka();
        if (XuanXiangKaData.list.ToArray().Length == 0)
        {
            XuanXiangKaData.InitXuanXiangKaData();
        }

        var datas = MTools.GetRandomSomeFromList(XuanXiangKaData.list, n).ToArray();
        // With n = 3 and jiange = 200, posStart is -200, so the cards sit at x = -200, 0 and 200.
        float posStart = -1 * ((n - 1) / 2.0f) * jiange;
        for (int i = 0; i < n; i++)
        {
            
            var ba = GetXuanXiangka(new Vector2(posStart + i * jiange ,0));
            ba.beUse = true;
            ba.SetData(datas[i]);
        }
        cm.xuanPaiQu.SetPosition(new Vector2(0, 1500));
        cm.xuanPaiQu.canMove = false;
        cm.dangBan.CommonShow();
    }
    public void HideXuanxiangka()
    {
        foreach (var x in list)
        {
            x.beUse = false;
        }

        cm.dangBan.CommonHide();
    }
}
