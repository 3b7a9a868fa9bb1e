/*
 * Treasure records and lookup helpers that work over a list owned by the caller. InitBaowuDataList
 * appends the six common entries. GetBaoWuByName returns the first entry whose baowuId matches,
 * and GetBaoWuByType filters by type. LoadBaoWu copies a matched entry's info text onto a
 * BaowuItem whose buttonName holds the id.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Security.Principal;

using UnityEngine;

public class BaoWuData
{
    public string baowuName;
    public string baowuId;
    public string baowuInfo;
    public bool kaiguan;

    public string baoWuType;

    /// <summary>
    /// baowuInfo stores the name, a newline, then the description, so the name shows as its own
    /// first line above the description text.
    /// </summary>
    public BaoWuData(string baowuId, string baowuName, string baowuInfo, bool kaiguan, string baowuType)
    {
        this.baowuName = baowuName;
        this.baowuId = baowuId;
        this.baowuInfo = baowuName + "\n" + baowuInfo;
        this.kaiguan = kaiguan;
        this.baoWuType = baowuType;
    }

    /// <summary>
    /// Compares ids with string.Equals, which is ordinal and case-sensitive. With duplicate ids the
    /// first entry in list order wins, and when nothing matches it logs a message and returns null.
    /// </summary>
    public static BaoWuData GetBaoWuByName(List<BaoWuData> list, string baowuId)
    {
        foreach (BaoWuData baowu in list)
        {
            if (baowu.baowuId.Equals(baowuId) == true)
            {
                return baowu;
            }
        }
        Debug.Log("no such baowu!");
        return null;
    }

    /// <summary>
    /// Always returns a new list in input order, which is empty when no entry has the given type.
    /// </summary>
    public static List<BaoWuData> GetBaoWuByType(List<BaoWuData> list, string baowuType)
    {
        List<BaoWuData> reList = new List<BaoWuData>();
        foreach (BaoWuData baowu in list)
        {
            if (baowu.baoWuType.Equals(baowuType) == true)
            {
                reList.Add(baowu);
            }
        }
        return reList;
    }

    public static void LoadBaoWu(BaowuItem bi, List<BaoWuData> list)
    {
        BaoWuData baowu = GetBaoWuByName(list, bi.buttonName);
        bi.buttonInfo = baowu.baowuInfo;

    }

    /// <summary>
    /// Appends without checking what is already there, so a second call adds all six entries again
    /// and GetBaoWuByName keeps returning the first copies.
    /// </summary>
    public static void InitBaowuDataList(List<BaoWuData> list)
    {
        list.Add(new BaoWuData("youxianshoutao", "有限手套", "当时用卡牌召唤角色时该角色获得4点力量1回合", false, "common"));
        list.Add(new BaoWuData("guideng", "鬼灯", "初始能量+1", false, "common"));
        list.Add(new BaoWuData("jvmoxinzang", "巨魔心脏", "提升15生命值和1生命回复/回合", false, "common"));
        list.Add(new BaoWuData("huozhong", "力量火种", "每1点力量对攻击的影响+1", false, "common"));
        list.Add(new BaoWuData("zhanshushi", "战术石", "人口上限+2", false, "common"));
        list.Add(new BaoWuData("lenghuo", "冷火", "有卡牌被消耗时抽一张牌", false, "common"));




    }


}
