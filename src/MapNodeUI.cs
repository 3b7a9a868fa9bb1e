/*
 * UI for one map node: a button image that pulses while its row is active and runs handlers for
 * each node type. isDaxiao switches a looping DOTween scale sequence and canBeClick together.
 * BeforeCommonFun records the chosen type and hides the map container. AfterCommonFun makes this
 * node the current one, deactivates its row and publishes its preNode list, the row nearer row 0,
 * as cm.nextNodeList. The type handlers either start a turn through cm.ActByTurn or fill the
 * dialog with pairs of button id and label.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class MapNodeUI : BaseButtonImage
{
    public LineRenderer lr;
    public CardManager cm;
    public MapNode mapNode;
    public Sequence s;
    public bool isBoss = false;
    public bool _isDaxiao = false;

    /// <summary>
    /// Setting true while already true returns early, so a second looping sequence is never stacked
    /// on the first. Setting false kills the sequence, eases the node back to scale 1 over 0.2 s
    /// and makes it unclickable.
    /// </summary>
    public bool isDaxiao
    {
        get { return _isDaxiao; }
        set
        {
            if (value == true)
            {
                if (value == _isDaxiao)
                {
                    return;
                }
                // The default pulse scales to 1.2 then back to 1, taking 0.3 s per step. A node
                // named boss uses 0.8 s steps, and isBoss switches to 2.8 then 3 at 0.5 s per
                // step.
                float tt = 0.3f;
                float x = 1.2f;
                float y = 1f;

                if (mapNode != null && mapNode.nodeName != null && mapNode.nodeName.Equals("boss") == true)
                {
                    tt = 0.8f;
                    Debug.Log("boss 层");
                }

                if (isBoss == true)
                {
                    tt = 0.5f;
                    x = 2.8f;
                    y = 3f;
                }

                Tweener t1 = this.transform.DOScale(new Vector2(x, x), tt);
                Tweener t2 = this.transform.DOScale(new Vector2(y, y), tt);
                s = DOTween.Sequence();
                s.Append(t1);
                s.Append(t2);
                // A loop count of -1 repeats forever; only the Kill in the false branch stops it.
                s.SetLoops(-1);
                canBeClick = true;
            }
            else
            {
                s.Kill();
                s = null;
                this.transform.DOScale(new Vector2(1f, 1f), 0.2f);
                canBeClick = false;
            }
            _isDaxiao = value;
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// The first MapNodeUI to wake becomes cm.mapNodeUI, which MapPanel.getMapNodeUI clones when no
    /// mapNodeUIBase is set. Every node is then sized to 100x100.
    /// </summary>
    public void Awake()
    {
        base.Awake();
        if (lr == null)
        {
            lr = this.GetComponent<LineRenderer>();
        }
        if (cm.mapNodeUI == null)
        {
            cm.mapNodeUI = this;
        }
        this.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Bekill()
    {
        Destroy(this.gameObject);
    }

    public void BeforeCommonFun()
    {
        cm.nowXuanze = this.buttonName;
        cm.mapPanelContainer.Hide();
    }

    public void AfterCommonFun()
    {
        {

            cm.nowMapNode = mapNode;
            // Deactivates the whole chosen row, so no other node in that row stays clickable.
            cm.mapPanel.UnJihuoRow(this.mapNode.hang);
            List<MapNode> nodes = this.mapNode.preNode;
            // preNode points toward row 0, so progress runs from the start row 19 up toward the
            // boss.
            cm.nextNodeList = nodes;
        }

    }


    //战斗层
    public void guaiwuFun()
    {
        cm.ActByTurn();

    }

    public void dilaoFun()
    {
        cm.ActByTurn();

    }

    public void bossFun()
    {
        cm.ActByTurn();
    }

    public void jingyingFun()
    {
        cm.ActByTurn();
        // Also adds one to jingyingcengshu on each elite node visit.
        cm.jingyingcengshu++;
    }

    public void shangdianFun()
    {
        // Each CommonData2 pairs a button id with its label. The shop also swaps the huabu
        // background and sets needLoad.
        List<CommonData2> d1 = new List<CommonData2>();
        d1.Add(new CommonData2("JueSeJiangli", "选择一名跟随者"));
        d1.Add(new CommonData2("Qicheng", "出发"));
        cm.duihuakuang.GetButtons(d1.ToArray());
        MTools.ChangeImage(cm.huabu.gameObject, "shangdianbu");
        cm.needLoad = true;
    }

    public void yiwangFun()
    {
        List<CommonData2> d1 = new List<CommonData2>();
        d1.Add(new CommonData2("DeleteCard", "移除卡牌"));
        d1.Add(new CommonData2("Xiuyang", "回复生命"));
        d1.Add(new CommonData2("Qicheng", "出发"));
        cm.duihuakuang.GetButtons(d1.ToArray());
        MTools.ChangeImage(cm.huabu.gameObject, "xingguangbu");
        cm.needLoad = true;
    }

    public void santouwangzhe()
    {
        cm.ActByTurn();
    }

    /// <summary>
    /// Unlike the other dialog nodes, this one keeps the current huabu image and leaves needLoad
    /// unchanged.
    /// </summary>
    public void weizhiFun()
    {
        List<CommonData2> d1 = new List<CommonData2>();
        d1.Add(new CommonData2("Yingxiongxunlian", "强化英雄"));
        d1.Add(new CommonData2("Qicheng", "出发"));
        cm.duihuakuang.GetButtons(d1.ToArray());
    }

    public void baoxiangFun()
    {
        List<CommonData2> d1 = new List<CommonData2>();
        d1.Add(new CommonData2("OpenBaoxiang", "打开宝箱"));
        d1.Add(new CommonData2("Qicheng", "出发"));
        cm.duihuakuang.GetButtons(d1.ToArray());
        MTools.ChangeImage(cm.huabu.gameObject, "baoxiangbu");
        cm.needLoad = true;
    }
}
