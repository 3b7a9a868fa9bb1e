/*
 * Treasure button whose effect methods raise counters on the shared CardManager; their names are
 * the BaoWuData ids followed by Fun. AfterCommonFun moves a picked item under cm.beibaoPanel,
 * removes it from the selection lists and stops further clicks. The static baowuItemList is shared
 * by every instance and collects each picked item.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaowuItem : BaseButtonImage
{
    public CardManager cm;
    public static List<BaowuItem> baowuItemList = new List<BaowuItem>();
    public string kaiguan;

    public void Awake()
    {
        // The first BaowuItem to wake registers itself as cm.baowuItem.
        if (cm.baowuItem == null)
        {
            cm.baowuItem = this;
        }
    }

    public void Bekill()
    {
        Destroy(this.gameObject);
    }

    //初始力量加4点
    public void youxianshoutaoFun()
    {
        cm.kaichangliliangGame += 4;
    }

    //人口上限加2
    public void zhanshushiFun()
    {
        cm.renkoujishu += 2;
    }

    //有卡牌被消耗时抽一张牌
    public void lenghuoFun()
    {
        cm.xiaohaochoupai++;
    }

    //初始能量加1
    public void guidengFun()
    {
        cm.addJichunengliang++;
    }
    //初始生命和生命回复
    public void jvmoxinzangFun()
    {
        cm.md.maxLife += 15;
        cm.horeCard.lifeHuifu++;
    }
    //每一点力量对攻击的影响+1
    public void huozhongFun()
    {
        cm.liliangxishu++;
    }



    public void AfterCommonFun()
    {
        baowuItemList.Add(this);

        Debug.Log(cm.beibaoPanel);
        cm.AddCardChild(this, cm.beibaoPanel.transform);

        cm.xuanbaoList.Remove(this);

        // The id is removed from cm.baowuItems so the same treasure is taken out of that array.
        cm.baowuItems = MTools.RemoveArrEle(this.buttonName, cm.baowuItems);

        this.canBeClick = false;
        // Color(1,1,1) sets the tint back to plain white.
        this.GetComponent<Image>().color = new Color(1, 1, 1);

    }
}
