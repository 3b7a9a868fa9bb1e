/*
 * Builds enemy spawn entries and keeps three static tables of enemy groups: list, jingyingList and
 * bossList. InitList fills the tables by passing arrays of enemy ids to EasyAddEnemy. EasyAddEnemy
 * turns each id into exactly one EnemyDataItem through EnemyDataItems, with daojishi fixed at -1
 * and isBoss false. GetListByBoci later narrows one group down to the entries that carry a given
 * boci. The tables are static and InitList only appends, so a second call leaves every group in
 * its table twice.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyDataItem
{

    public string enemyId;

    public int daojishi;

    public int boci;

    /// <summary>
    /// The default is always overwritten by the constructor, so it only matters for code that reads
    /// the field before construction finishes.
    /// </summary>
    public bool isBoss = false;

    public EnemyDataItem(string enemyId,int daojishi,int boci,bool isBoss)
    {
        this.enemyId = enemyId;
        this.daojishi = daojishi;
        this.boci = boci;
        this.isBoss = isBoss;
    }

    /// <summary>
    /// Each element is one group, an array built by EasyAddEnemy; groups keep the order in which
    /// InitList adds them, so an index picks the same group on every run.
    /// </summary>
    public static List<EnemyDataItem[]> list = new List<EnemyDataItem[]>();

    /// <summary>
    /// Filled with six groups in InitList, after all groups of list.
    /// </summary>
    public static List<EnemyDataItem[]> jingyingList = new List<EnemyDataItem[]>();

    /// <summary>
    /// Filled with four groups in InitList; its entries are made the same way as the others, so
    /// isBoss on them is false.
    /// </summary>
    public static List<EnemyDataItem[]> bossList = new List<EnemyDataItem[]>();

    /// <summary>
    /// Adds 38 groups to list, 6 to jingyingList and 4 to bossList, in source order; nothing is
    /// cleared first.
    /// </summary>
    public static void InitList() {

        //普通怪
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi"}));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi"}));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi","xiaoxiyijiadao"}));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyijiadao", "xiaoxiyiqi" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyijiadao","xiaoxiyi"}));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyijiadao", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyijiadao", "xiaoxiyiqi", "xiaoxiyiqi" }));
        list.Add(EasyAddEnemy(new string[] { "zimogu", "zimogu", "zimogu", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "zimogu", "zimogu", "zimogu", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "zimogu", "zimogu", "zimogu", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyijiadao", "xiaoxiyiqi", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyijiadao", "xiaoxiyijiadao", "tuniu" }));
        list.Add(EasyAddEnemy(new string[] { "zhongzhuangxiyi", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyijiadao", "xiaoxiyijiadao", "xiaoxiyibaozao" }));
        list.Add(EasyAddEnemy(new string[] { "gouzi", "xiaoxiyijiadao", "xiaoxiyijiadao" }));
        list.Add(EasyAddEnemy(new string[] { "gouzi", "tuniu" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoshitou", "xiaoshitou" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoshitou", "xiaoshitou" }));
        list.Add(EasyAddEnemy(new string[] { "zhongzhuangxiyi", "xiaoxiyijiadao", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyijiadao", "xiaoxiyijiadao", "xiaoxiyidun", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyibaozao", "xiaoxiyibaozao" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi", "xiaoxiyi", "xiaoxiyijiadao", "xiaoxiyijiadao" }));
        list.Add(EasyAddEnemy(new string[] { "zhongzhuangxiyi", "zhongzhuangxiyi", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "lanni", "lanni" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyijiadao", "xiaoxiyidun" }));
        list.Add(EasyAddEnemy(new string[] { "zhongzhuangxiyi", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "zimogu", "zimogu", "zimogu" }));
        list.Add(EasyAddEnemy(new string[] { "duchong", "duchong" }));

        // The only group here given a boci array: its three entries get boci 1, 2 and 3, while
        // every other group puts all its entries in boci 1.
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi", "xiaoxiyi" }, new int[] { 1, 2, 3 }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi", "xiaoxiyi", "xiaoxiyi", "xiaoxiyi" }));
        list.Add(EasyAddEnemy(new string[] { "baidu", "baidu" }));
        list.Add(EasyAddEnemy(new string[] { "xiyiqishi", "xiyiqishi", "xiyiqishi", "xiyiqishi", "xiyiqishi" }));
        list.Add(EasyAddEnemy(new string[] { "xiyiqishi", "xiyiqishi", "gugu", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "xiyiqishi", "xiyiqishi" }));
        list.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi", "xiyifuzhu" }));
        list.Add(EasyAddEnemy(new string[] { "zhongzhuangxiyi", "xiyifuzhu" }));

        list.Add(EasyAddEnemy(new string[] { "daxiyi", "xiaoxiyi" }));
        list.Add(EasyAddEnemy(new string[] { "daxiyi", "xiaoxiyi" }));

        jingyingList.Add(EasyAddEnemy(new string[] { "tuniu","tuniu" }));
        jingyingList.Add(EasyAddEnemy(new string[] { "xiaoxiyi","xiaoxiyi", "xiaoxiyi", "gouzi" }));

        jingyingList.Add(EasyAddEnemy(new string[] { "huangjinjia" }));
        jingyingList.Add(EasyAddEnemy(new string[] { "lanni" }));
        jingyingList.Add(EasyAddEnemy(new string[] { "mingjiezhanglangda", "mingjiezhanglang", "mingjiezhanglang" }));
        jingyingList.Add(EasyAddEnemy(new string[] { "gugu" }));

        bossList.Add(EasyAddEnemy(new string[] { "xiaoxiyi" }));
        bossList.Add(EasyAddEnemy(new string[] { "xiaoxiyi", "xiaoxiyi" }));
        bossList.Add(EasyAddEnemy(new string[] { "xiaoxiyi" }));
        bossList.Add(EasyAddEnemy(new string[] { "xiaoxiyi" }));
    }

    /// <summary>
    /// Returns number identical new entries followed by the entries of list, so number 2 with a
    /// one-item list gives three items, the two new ones first. A number of zero or less adds no
    /// new entries.
    /// </summary>
    public static List<EnemyDataItem> EnemyDataItems(string enemyId, int daojishi, int boci, bool isBoss,int number,List<EnemyDataItem> list)
    {

        List<EnemyDataItem> arr = new List<EnemyDataItem>();
        for (int i = 0; i < number; i++) {
            arr.Add(new EnemyDataItem(enemyId, daojishi, boci, isBoss));
        }

        // A null list is allowed and simply adds nothing.
        if (list != null)
        {
            arr.AddRange(list);
        }

        return arr;
    }

    /// <summary>
    /// Keeps the matching entries in their original order and returns an empty list when none
    /// match, for example every entry of a group if boci is 1 and no boci array was given.
    /// </summary>
    public static List<EnemyDataItem> GetListByBoci(EnemyDataItem[] arr,int boci) {
        List<EnemyDataItem> output = new List<EnemyDataItem>();
        for (int i = 0; i < arr.Length; i++) {
			var element = arr[i];
            if (element.boci == boci) {
                output.Add(element);
            }
        }
        return output;
    }

    /// <summary>
    /// The boci array is positional and may be shorter than arr; ids past its end fall back to boci
    /// 1. For ids {a, b, c} and boci {2}, a gets 2 while b and c get 1.
    /// </summary>
    public static EnemyDataItem[] EasyAddEnemy(string[] arr,int[] boci = null) {
        List<EnemyDataItem> arr2 = new List<EnemyDataItem>();
        for (int i = 0; i < arr.Length; i++) {
			var element = arr[i];
            int itemBoci = 1;
            if (boci != null && i < boci.Length) {
                itemBoci = boci[i];
            }
            // A count of 1 and a null list make EnemyDataItems return exactly one entry for this
            // id.
            arr2.AddRange(EnemyDataItem.EnemyDataItems(element,-1,itemBoci,false,1,null));
        }
        return arr2.ToArray();
	
    }

}
