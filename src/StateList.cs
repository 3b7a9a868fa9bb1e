/*
 * Drives one character's status panel and its intent icon. Awake fills eleven fixed slots with id,
 * name, colour, icon path and info text, and registers the first panel as cm.stateList. RendList
 * rebuilds slot numbers from the character's StateDataItem entries for a timing name, and SetState
 * writes one state directly and adds shield bonuses. Both show slots through SetItem, which finds
 * a slot by the field name "stateItem" + id. When strength changes while the intent is "Attack",
 * SetItem also recomputes the intent number through SetYuBei. SetYuBei's damage scaling and
 * SetItem's sound and effect are skipped when yuBei.c is null.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StateList : MonoBehaviour
{
    public CardManager cm;
    public Character character;
    /// <summary>
    /// Eleven slots, each given a stateId equal to the digit in its field name; SetItem relies on
    /// that to find a slot from an id.
    /// </summary>
    public StateItem stateItem0;
    public StateItem stateItem1;
    public StateItem stateItem2;
    public StateItem stateItem3;
    public StateItem stateItem4;
    public StateItem stateItem5;
    public StateItem stateItem6;
    public StateItem stateItem7;
    public StateItem stateItem8;
    public StateItem stateItem9;
    public StateItem stateItem10;
    /// <summary>
    /// Filled in Awake in id order, so list index and stateId match.
    /// </summary>
    public List<StateItem> stateList = new List<StateItem>();
    /// <summary>
    /// Equipment slot images; Zhunxing.UseCard fills the one at the owner's chengzai count and then
    /// raises the count, so slots fill from index 0 upward.
    /// </summary>
    public List<Image> zhuangbeiList = new List<Image>();
    public List<GameObject> zhuangbeiListKuang = new List<GameObject>();
    public GameObject zhuangbeiPanel;

    /// <summary>
    /// The same names, in the same order, that Awake gives stateItem0 to stateItem10.
    /// </summary>
    public static string[] stateNames =
    {
        "力量", "盾", "脆弱", "虚弱", "破甲", "反伤", "毒", "嗜血", "暴躁", "格挡", "未定义2"
    };

    /// <summary>
    /// yuBei.c is the owner of this panel, read for damage scaling, sounds, effects and attack
    /// values.
    /// </summary>
    public YuBei yuBei;
    public Text YuBeiNumber;
    public Text daojishi;

    /// <summary>
    /// Sets the intent icon and number; with an owner, number is first scaled by its shanghaixishu
    /// and rounded, so 6 at 1.5 becomes 9.
    /// </summary>
    public void SetYuBei(string yubeiName, int number, int atimes)
    {
        if (yuBei.c != null)
        {
            number = (int) Mathf.Round(number * yuBei.c.shanghaixishu);
        }
        yuBei.nowYubeiName = yubeiName;
        // An empty name hides the icon and the info panel, and since it is not "Attack" the number
        // text is cleared as well.
        if (yubeiName.Equals(""))
        {
            yuBei.gameObject.SetActive(false);
            InfoPanel.HidePanel();
        }
        else
        {
            // Unknown names get the "YuBei/Unkown" image; a known entry uses the first run of
            // letters, digits or underscores in its cName as the image name.
            var commonData2 = CommonData2.GetCommonData2ByName(YuBei.list, yubeiName);
            if (commonData2 == null)
            {
                MTools.ChangeImage(yuBei.gameObject, "YuBei/Unkown");
            }
            else
            {
                MTools.ChangeImage(yuBei.gameObject, "YuBei/"+Regex.Match(commonData2.cName, @"(\w+)").Value);
            }

            yuBei.gameObject.SetActive(true);
        }
        // The number shows only for a positive Attack; atimes above 0 adds the hit count, so 6
        // with atimes 2 shows "6x2".
        if (number > 0 && yubeiName.Equals("Attack"))
        {
            if (atimes > 0)
            {
                YuBeiNumber.GetComponent<Text>().text = number + "x" + atimes;
            }
            else
            {
                YuBeiNumber.GetComponent<Text>().text = number.ToString();
            }        
        }else
        {
            YuBeiNumber.GetComponent<Text>().text = "";
        }

        
    }

    
    public void Awake()
    {
        // Setup runs only when stateList is empty, so a list already filled keeps its slots; the
        // panel becomes cm.stateList only if none is registered yet.
        if (stateList.ToArray().Length == 0)
        {
            stateList.Add(stateItem0);
            stateList.Add(stateItem1);
            stateList.Add(stateItem2);
            stateList.Add(stateItem3);
            stateList.Add(stateItem4);
            stateList.Add(stateItem5);
            stateList.Add(stateItem6);
            stateList.Add(stateItem7);
            stateList.Add(stateItem8);
            stateList.Add(stateItem9);
            stateList.Add(stateItem10);
            stateItem0.stateId = 0;
            stateItem1.stateId = 1;
            stateItem2.stateId = 2;
            stateItem3.stateId = 3;
            stateItem4.stateId = 4;
            stateItem5.stateId = 5;
            stateItem6.stateId = 6;
            stateItem7.stateId = 7;
            stateItem8.stateId = 8;
            stateItem9.stateId = 9;
            stateItem10.stateId = 10;
            stateItem0.stateName = "力量";
            stateItem1.stateName = "盾";
            stateItem2.stateName = "脆弱";
            stateItem3.stateName = "虚弱";
            stateItem4.stateName = "破甲";
            stateItem5.stateName = "反伤";
            stateItem6.stateName = "毒";
            stateItem7.stateName = "嗜血";
            stateItem8.stateName = "暴躁";
            stateItem9.stateName = "格挡";
            stateItem10.stateName = "未定义2";
            stateItem0.stateColor = "#FF4949";
            stateItem1.stateColor = "#8FBAF6";
            stateItem2.stateColor = "#740b41";
            stateItem3.stateColor = "#005c54";
            stateItem4.stateColor = "#0DFFD9";
            stateItem5.stateColor = "#A6FF0D";
            stateItem6.stateColor = "#158706";
            stateItem7.stateColor = "#158706";
            stateItem8.stateColor = "#158706";
            stateItem9.stateColor = "#158706";
            stateItem10.stateColor = "#158706";
            stateItem0.res = "icon/quancon";
            stateItem1.res = "icon/duncon";
            stateItem2.res = "icon/cuicon";
            stateItem3.res = "icon/xvcon";
            stateItem4.res = "icon/pocon";
            stateItem5.res = "icon/hucon";
            stateItem6.res = "icon/ducon";
            stateItem7.res = "icon/shixuecon";
            stateItem8.res = "icon/baozaocon";
            stateItem9.res = "icon/gedangcon";
            stateItem10.res = "icon/xxx";
            stateItem0.stateInfo = "<color=#FF4949>力量</color>:影响你的伤害";
            stateItem1.stateInfo = "<color=#8FBAF6>盾</color>:抵消收到的伤害";
            stateItem2.stateInfo =
                ("<color=#740b41>脆弱</color>:所受伤害增加80%");
            stateItem3.stateInfo =
                ("<color=#005c54>虚弱</color>:造成伤害减少50%");
            stateItem4.stateInfo =
                ("<color=#0DFFD9>破甲</color>:护盾变弱");
            stateItem5.stateInfo =
                ("<color=#A6FF0D>反伤</color>:反弹伤害");
            stateItem6.stateInfo =
                ("<color=#158706>毒</color>:造成穿刺伤害");
            stateItem7.stateInfo =
                ("<color=#158706>嗜血</color>:可以进行多重打击");
            stateItem8.stateInfo =
                ("<color=#158706>暴躁</color>:使用攻击牌时，该角色获得1回合临时力量加成");
            stateItem9.stateInfo = "<color=#158706>格挡</color>:抵消伤害";
            stateItem10.stateInfo =
                ("<color=#158706>未定义2</color>:使用攻击牌时，该角色获得1回合临时力量加成。");
            if (cm.stateList == null)
            {
                cm.stateList = this;
            }
        }

        // Starts with the intent hidden; the 5 has no visible effect because the empty name clears
        // the number text.
        SetYuBei("", 5, 0);
        // Shakes the intent icon for 5 seconds with strength 8 and vibrato 10, looping without
        // end.
        yuBei.transform.DOShakePosition(5, 8, 10).SetLoops(-1);
    }


    /// <summary>
    /// Rebuilds slot numbers for c at timing shiji, then shows or hides each slot. For the player's
    /// character at BeforeMyTurn, CardFun or AfterMyTurn, every slot except 脆弱, 毒 and 嗜血 is reset
    /// to 0. For other characters at those timings or roleTurn, 盾 and 反伤 are kept too. At any other
    /// timing nothing is reset. Then each state item adds its stateNumber to the slot of the same
    /// name when its shijiList has this shiji, CardFun or roleTurn.
    /// </summary>
    public void RendList(Character c, string shiji)
    {
        if (c != null && c.stateList != null)
        {
            if (c.Equals(cm.myCharacter))
            {
                if (shiji.Equals("BeforeMyTurn")
                    || shiji.Equals("CardFun")
                    || shiji.Equals("AfterMyTurn"))
                {
                    foreach (StateItem si in stateList)
                    {
                        if (si.stateName.Equals("脆弱") ||
                            si.stateName.Equals("毒") ||
                            si.stateName.Equals("嗜血"))
                        {
                        }
                        else
                        {
                            si.number = 0;
                        }
                    }
                }
            }
            else
            {
                if (shiji.Equals("CardFun")
                    || shiji.Equals("BeforeMyTurn")
                    || shiji.Equals("roleTurn")
                    || shiji.Equals("AfterMyTurn"))
                {
                    if (stateList != null)
                    {
                        foreach (StateItem si in stateList)
                        {
                            if (si.stateName.Equals("脆弱") ||
                                si.stateName.Equals("毒") ||
                                si.stateName.Equals("嗜血"))
                            {
                            }
                            else
                            {
                                if (MTools.StringContain(new[] {"盾", "反伤"},
                                        si.stateName) != -1)
                                {
                                    continue;
                                }

                                si.number = 0;
                            }
                        }
                    }
                }
            }

            var sdil = c.stateDataList;
            if (stateList == null)
            {
                return;
            }

            // Kept slots are added to rather than replaced: 毒 at 2 with an item of 1 becomes 3,
            // then 4 on the next matching call.
            foreach (StateDataItem sdi in sdil)
            {
                if (stateList != null)
                {
                    foreach (StateItem si in stateList)
                    {
                        if (sdi.stateName.Equals(si.stateName))
                            if ((MTools.StringContain(sdi.shijiList, shiji) != -1
                                 || MTools
                                        .StringContain(sdi.shijiList, "CardFun") != -1
                                 || MTools
                                        .StringContain(sdi.shijiList, "roleTurn") != -1))
                            {
                                // 盾, 反伤 and 嗜血 are not summed here; SetState sets 盾 directly.
                                if (MTools.StringContain(new[] {"盾", "反伤", "嗜血"},
                                        si.stateName) == -1)
                                {
                                    si.number += sdi.stateNumber;
                                }
                            }
                    }
                }
            }


            // Non-zero slots other than 盾, 反伤 and 嗜血 are shown with their number; those three are
            // left untouched when non-zero, and any zero slot is hidden.
            foreach (StateItem si in stateList)
            {
                if (si.number != 0)
                {
                    if (MTools.StringContain(new[] {"盾", "反伤", "嗜血"},
                            si.stateName) == -1)
                    {
                        SetItem(si.stateId, si.res, si.number, true);
                    }
                    else
                    {
                    }
                }
                else
                {
                    SetItem(si.stateId, si.res, si.number, false);
                }
            }
        }
    }

    /// <summary>
    /// A missing list or unknown name reads as 0, the same as a state at 0.
    /// </summary>
    public int GetStateByName(string stateName)
    {
        if (stateList == null)
        {
            return 0;
        }

        foreach (StateItem i in stateList)
        {
            if (i.stateName == stateName)
            {
                return i.number;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns null when no slot has this name.
    /// </summary>
    public StateItem GetStateItemByNames(string stateName)
    {
        foreach (StateItem i in stateList)
        {
            if (i.stateName == stateName)
            {
                return i;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns an empty string when no slot has this name.
    /// </summary>
    public string GetStateInfoByName(string stateName)
    {
        foreach (StateItem i in stateList)
        {
            if (i.stateName == stateName)
            {
                return i.stateInfo;
            }
        }

        return "";
    }


    /// <summary>
    /// Kills each state item of c, walking a copy so the loop holds even if BeKill changes
    /// stateDataList. It then empties the list and hides every slot with its text set to 0.
    /// </summary>
    public void ClearStateList(Character c)
    {
        foreach (StateDataItem i in c.stateDataList.ToArray())
        {
            i.BeKill();
        }

        c.stateDataList.Clear();
        foreach (StateItem i in stateList)
        {
            SetItem(i.stateId, i.res, 0, false);
        }
    }


    /// <summary>
    /// number is the shield's new value, not an amount taken off; a value not above the current
    /// shield gets none of SetState's gain bonuses.
    /// </summary>
    public void SubDun(int number)
    {
        yuBei.c.PlaySound("Music/格挡");
        SetState("盾", number);
        
    }


    /// <summary>
    /// Finds the slot by name and does nothing if none matches; bonuses are judged against the
    /// slot's number before it is overwritten.
    /// </summary>
    public void SetState(string stateName, int number)
    {
        if (stateList == null)
        {
            return;
        }

        foreach (StateItem i in stateList)
        {
            if (i.stateName.Equals(stateName))
            {
                // Mastery counts when MTools.StringContain finds "[护甲专精]" among the owner's zhiye
                // entries.
                if (yuBei != null 
                    && yuBei.c != null &&
                    MTools.StringContain(yuBei.c.zhiye.ToArray(), "[护甲专精]") != -1)
                {
                    if (i.stateName.Equals("盾"))
                    {
                        // Armor mastery adds 1 only to shield gains, then the owner's armor bonus
                        // applies to the gain too, so a gain of 3 becomes 4 + hujiajiacheng. A
                        // shield lowered or cleared gets neither.
                        if (number > i.number)
                        {
                            number = number + 1;
                        }
                    }
                }
                
                // Applies to any shield rise, with or without mastery: a rise to 3 with
                // hujiajiacheng 2 becomes 5.
                if (yuBei != null 
                    && yuBei.c != null &&
                    i.stateName.Equals("盾") && number > i.number)
                {
                    number += yuBei.c.hujiajiacheng;
                }
                
                
                if (number > 0)
                {
                    i.number = number;
                    // SetItem plays the state's sound and effect when the number rises.
                    SetItem(i.stateId, i.res, number, true);
                }
                else
                {
                    // Zero or negative values are stored as given and the slot is hidden.
                    i.number = number;
                    SetItem(i.stateId, i.res, number, false);
                }
            }
        }
    }

    /// <summary>
    /// i is the stateId. The slot's current text must parse as an integer, which InitItemList and
    /// ClearStateList keep true by writing "0".
    /// </summary>
    public void SetItem(int i, string res, int number, bool active)
    {
        var e = (StateItem) MTools.GetFieldFromString(this, "stateItem" + i);
        MTools.ChangeImage(e.gameObject, res);
        int oldNumber = int.Parse(e.stateNumber.GetComponent<Text>().text);
        // Sound and effect play only on an increase, not on an equal or lower number, and only
        // for a list that has an owner.
        if (number > oldNumber && yuBei.c != null)
        {
            yuBei.c.PlaySound("Music/" + e.stateName);    
            cm.PlayTeXiaoSprite(e.stateName, yuBei.c.transform, Vector2.zero);
        }

        // Strength refreshes an Attack intent with the new value: damage 6, strength 2 and
        // liliangxishu 1 give 8, which SetYuBei then scales by shanghaixishu.
        if (e.stateName.Equals("力量"))
        {
            if (yuBei.nowYubeiName.Equals("Attack"))
            {
                SetYuBei(yuBei.nowYubeiName, 
                    yuBei.c.characterManager.damage + number * cm.liliangxishu, yuBei.c.atimesN);
            }
        }

        // Written after the comparison, so the next call compares against this number.
        e.stateNumber.GetComponent<Text>().text = number.ToString();
        e.gameObject.SetActive(active);
    }

    /// <summary>
    /// Hides every slot and sets its text to "0", so SetItem can parse it and a first positive
    /// value counts as a rise.
    /// </summary>
    public void InitItemList()
    {
        foreach (StateItem i in stateList)
        {
            i.gameObject.SetActive(false);
            i.stateNumber.GetComponent<Text>().text = "0";
        }
    }

    public void SetPosition(Vector2 v2)
    {
        // Converts the world point to screen pixels and uses that as the panel's position.
        gameObject.transform.position = Camera.main.WorldToScreenPoint(v2);
    }
    
    
    
    public StateList CloneSelf()
    {
        // Parents the copy under cm.stateListContainer, so a StateListContainer must have
        // registered itself first.
        var clone = Instantiate(this);
        clone.gameObject.transform.SetParent(cm.stateListContainer.gameObject.transform);
        return clone;
    }
    
    
}
