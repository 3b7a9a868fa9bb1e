/*
 * Shows a character's stats in InfoPanel while the pointer is held on this object and hides them
 * on release. MakeInfo builds the text from c and its characterManager, appends each non-empty
 * power list of c.cp under its label, and maps the current action name to a description through
 * the static list. That list starts empty and is filled only by InitYuBeiInfo, which has to run
 * before lookups can find anything. Calling it again appends duplicate entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 按下显示预备角色的属性 松开隐藏属性
/// </summary>
public class YuBei : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Character c;
    public string nowYubeiName;
    public static List<CommonData2> list = new System.Collections.Generic.List<CommonData2>();

    public void OnPointerDown(PointerEventData eventData)
    {

        InfoPanel.ShowInfo(MakeInfo(), this.transform.position, "ui");

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        InfoPanel.HidePanel();
    }

    /// <summary>
    /// Each stat line ends with a newline. A power label is followed directly by the concatenated
    /// PowerItem.MakeInfo texts, with no separator added here.
    /// </summary>
    public string MakeInfo()
    {
        string str = "";
        str += this.c.CNname + "\n";

        str += "基础攻击" + c.characterManager.damage + "\n";

        str += "装备数" + this.c.chengzai + "/" + c.chengzaishangxian + "\n";

        str += "暴击率：" + this.c.baojilv + "%\n";

        str += "攻击目标：" + setAttackWay(this.c.characterManager.attackWay) + "\n";

        str += "单场击杀数：" + this.c.killsPerFight + "\n";
        str += "总击杀戮数：" + this.c.killsPerGame + "\n";

        if (c.cp.beKillPowers.Count > 0)
        {
            str += "亡语：";
            str += GetPowerInfo(this.c.cp.beKillPowers);
        }

        if (c.cp.beHitPowers.Count > 0)
        {
            str += "受伤：";
            str += GetPowerInfo(this.c.cp.beHitPowers);
        }

        if (c.cp.killPowers.Count > 0)
        {
            str += "击杀：";
            str += GetPowerInfo(this.c.cp.killPowers);
        }
        if (c.cp.hitPowers.Count > 0)
        {
            str += "攻击：";
            str += GetPowerInfo(this.c.cp.hitPowers);
        }

        if (c.cp.livePowers.Count > 0)
        {
            str += "结算：";
            str += GetPowerInfo(this.c.cp.livePowers);
        }
     
        // Looks up the action returned by getNowAct(); a null result shows 未知 instead.
        CommonData2 c2 = CommonData2.GetCommonData2ByName(list, this.c.characterManager.getNowAct());
        string huodong = "";
        if (c2 != null)
        {

            huodong = c2.cInfo;
        }
        else
        {
            huodong = "未知";
        }

        str += "行动：" + huodong + "\n";


        return str;
    }

    public string GetPowerInfo(List<PowerItem> list)
    {
        string str = "";
        foreach (var item in list)
        {
            str+=item.MakeInfo();
        }

        return str;
    }

    /// <summary>
    /// Maps an attack-way code to its label. Any unlisted code, including null, falls to the
    /// default 最前排 label.
    /// </summary>
    public static string setAttackWay(string attackWay)
    {
       switch(attackWay){

                case  "houfang":
                        return "最后排";
                         case  "poolone":
                        return "血最少的";
   case  "randomone":
                        return "随机";
                default:
                return "最前排";



       }

    }
    /// <summary>
    /// Several keys use regular-expression syntax. With \\w+ a suffix after the prefix is required,
    /// while the \\w* forms such as Fenshen(\\w*) also fit the bare prefix.
    /// </summary>
    public static void InitYuBeiInfo()
    {

        list.Add(new CommonData2("Attack", "攻击"));
        list.Add(new CommonData2("HeroDaji", "对英雄进行打击"));
        list.Add(new CommonData2("Defense", "防御"));
        list.Add(new CommonData2("For(\\w+)", "强化友军"));
        list.Add(new CommonData2("Huifu(\\w+)", "回复生命"));
        list.Add(new CommonData2("Du(\\w+)", "毒素打击"));
        list.Add(new CommonData2("Jvji", "对最脆弱的敌方目标造成双倍伤害"));
        list.Add(new CommonData2("Wuzhuang(\\w+)", "武装友军"));
        list.Add(new CommonData2("Ruohua(\\w+)", "弱化敌军"));
        list.Add(new CommonData2("TouquLiliang(\\w+)", "偷取力量"));
        list.Add(new CommonData2("Fenshen(\\w*)", "制造一个和自己能力相同的幻想，但是承受200%伤害，造成50%伤害!"));
        list.Add(new CommonData2("Wu", "无"));

        list.Add(new CommonData2("Luolei(\\w*)", "对随机单位造成大量伤害"));
        list.Add(new CommonData2("Zhaohuan(\\w*)", "召唤单位"));
        list.Add(new CommonData2("FashuLiuxingpao(\\w*)", "召唤法术"));
        list.Add(new CommonData2("Luoxuanjian", "攻击对最后排敌人附加2*距离伤害"));
        list.Add(new CommonData2("Jianta(\\w*)", "溅射 对所有敌人造成伤害（根据不同角色获得额外效果）"));
    }



}
