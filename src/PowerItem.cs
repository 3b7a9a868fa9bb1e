/*
 * Defines power templates and hands out copies of them to characters. LoadList rebuilds the static
 * template list. GetPowerItemByName finds the first template with a matching name and returns a
 * fresh copy. When it is given a CharacterPower, it also adds that copy to the list on cp that the
 * template's powerType names. MakeInfo builds the description text from powerInfo, with
 * placeholders filled from powerNumber times powerLevel.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerItem
{

    /// <summary>
    /// Holds the templates; only LoadList fills it, so lookups before LoadList find nothing.
    /// </summary>
    public static List<PowerItem> list = new List<PowerItem>();

    //能力名
    public string powerName;

    //能力类型
    public string powerType;

    //能力方法名
    public string powerFunName;


    //能力文字数值

    public int[] powerNumber;

    //能力文字描述
    public string[] powerInfo;

    //当前等级
    public int powerLevel;

    public PowerItem(string powerType,string powerName,int[] powerNumber, string[] powerInfo,int powerLevel) {
        this.powerType = powerType;
        this.powerName = powerName;
        // The method name is derived by appending "Fun", so "UpDamage" becomes "UpDamageFun".
        this.powerFunName = powerName + "Fun";
        this.powerNumber = powerNumber;
        this.powerInfo = powerInfo;
        this.powerLevel = powerLevel;
    }


    public static PowerItem GetPowerItemByName(string powerName,CharacterPower cp) {

        foreach (PowerItem pi in list) {
            if (pi.powerName.Equals(powerName)) {
                // The copy has its own powerLevel but shares the powerNumber and powerInfo arrays
                // with the template, because arrays are references.
                PowerItem tmp = new PowerItem(pi.powerType,pi.powerName,pi.powerNumber,pi.powerInfo,pi.powerLevel);
                
                if(cp != null)
                {
                    // powerType is used as a field name on cp, and the value found is cast to
                    // List<PowerItem>; each call adds another copy to it, even when one with the
                    // same name is already there.
                    List<PowerItem> tmp2 = (List<PowerItem>)MTools.GetFieldFromString(cp, tmp.powerType);
                    tmp2.Add(tmp);
                }
                return tmp;
            }
        }

        // Null means no template has that name, including before LoadList has run.
        return null;
    }
    public string MakeInfo() {

        string infoOut = "";

        for (int i = 0; i < powerInfo.Length; i++) {

            // A part that contains "[[" is a placeholder; the characters after its first two are
            // parsed as an index into powerNumber, and that value is multiplied by powerLevel.
            if (powerInfo[i].IndexOf("[[") != -1)
            {
                infoOut += powerNumber[int.Parse(powerInfo[i].Substring(2))] * powerLevel;
            }
            else {
                // For UpDamage at level 2, the parts "+", "[[0" and "攻击" give "+" then 3 × 2 = 6
                // then "攻击", so the result is "+6攻击" followed by a newline.
                infoOut += powerInfo[i];
            }
        }

        return infoOut + "\n";
    }

    /// <summary>
    /// 打表
    /// </summary>
    public static void LoadList() {

        Debug.Log("加载 能力样本!");

        // Clearing first lets LoadList run again without adding every template twice.
        list.Clear();

        //攻击力上升
        list.Add(new PowerItem("killPowers","UpDamage",new int[] { 3 }, new string[] { "+", "[[0","攻击" },1));

        //击中时攻击力上升
        list.Add(new PowerItem("hitPowers", "UpDamageHit", new int[] { 1 }, new string[] { "+", "[[0", "攻击" }, 1));

        //怪物被打中 中毒
        list.Add(new PowerItem("beHitPowers","DuxingShanghai", new int[] { 1 }, new string[] { "攻击者中毒+","[[0"},1));

        //怪物血量小于一半时分裂
        list.Add(new PowerItem("beHitPowers", "Banxuefenlie", new int[] { 1 }, new string[] { "少于半血分裂"}, 1));

        //被攻击时改变意图
        list.Add(new PowerItem("beHitPowers", "Jingshenyichang", new int[] { 1 }, new string[] { "被攻击时会改变意图" }, 1));



        //未破甲则进入破甲状态
        list.Add(new PowerItem("beHitPowers", "PojiaTo7", new int[] { 1 }, new string[] { "护甲为0时进入弱化状态" }, 1));

        list.Add(new PowerItem("beHitPowers", "Kuangbao", new int[] { 1 }, new string[] { "每次受伤增加暴击率8%" }, 1));


        

        //杀死怪物 攻击力上升
        list.Add(new PowerItem("killPowers", "UpDamageYongjiuKill", new int[] { 3 }, new string[] { "永久+", "[[0","攻击力" }, 1));

        //击中怪物 中毒
        list.Add(new PowerItem("hitPowers", "DuxingShanghai1", new int[] { 1 }, new string[] { "被攻击者中毒+", "[[0" }, 1));

        //击中怪物 中毒
        list.Add(new PowerItem("hitPowers", "DuxingShanghai2", new int[] { 3 }, new string[] { "被攻击者中毒+", "[[0" }, 1));



        list.Add(new PowerItem("livePowers", "Huishuo", new int[] { 3 }, new string[] { "测试结算", "[[0" }, 1));

        //攻击后 力量提升
        list.Add(new PowerItem("hitPowers", "Zengfu", new int[] { 2 }, new string[] { "攻击后力量提升", "[[0" }, 1));

        list.Add(new PowerItem("beKillPowers", "TestBeKill", new int[] { 2 }, new string[] { "测试死亡", "[[0" }, 1));

    }

}
