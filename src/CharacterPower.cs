/*
 * Holds a character's power entries in five lists grouped by trigger, plus public handler methods
 * that Runfun finds by name through reflection and invokes. Each handler receives one object that
 * is an object array: slot 0 holds an int array whose first element is the amount, slot 1 an
 * attacking Character and slot 2 another Character, read only by the handlers that need them.
 * Handlers change the owning Character c or its characterManager: damage bonuses, "毒" stacks on
 * attackers, a single copy at half life, and turn-counter jumps through GoTo, which then
 * re-prepares the upcoming action.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class CharacterPower
{
    public Character c;
    public CardManager cm;
    /// <summary>
    /// The five list field names are exactly the keys GetCNName turns into label prefixes.
    /// </summary>
    public List<PowerItem> killPowers;//击杀
    public List<PowerItem> beKillPowers;//亡语
    public List<PowerItem> beHitPowers;//受伤
    public List<PowerItem> hitPowers;
    public List<PowerItem> livePowers;


    public CharacterPower(CardManager cm, Character c)
    {

        this.c = c;
        this.cm = cm;
        killPowers = new List<PowerItem>();
        beKillPowers = new List<PowerItem>();
        beHitPowers = new List<PowerItem>();
        hitPowers = new List<PowerItem>();
        livePowers = new List<PowerItem>();
    }

    /// <summary>
    /// Looks up a public instance method named funName on the runtime type and invokes it on this
    /// object. args is the parameter array, so for the handlers here it must hold exactly one
    /// element, the payload object array. An unknown name only logs, and an exception thrown inside
    /// a handler comes back wrapped in TargetInvocationException.
    /// </summary>
    public void Runfun(String funName, object[] args)
    {
        MethodInfo theMethod = this.GetType().GetMethod(funName);
        if (theMethod != null)
        {
            theMethod.Invoke(this, args);
        }
        else
        {
            Debug.Log("没有这样的方法!");
        }
    }
    /// <summary>
    /// Does nothing, so its name resolves through Runfun without any effect.
    /// </summary>
    public void TestBeKillFun(System.Object args)
    {
    }

    public void UpDamageFun(System.Object args)
    {
        // Only the first int is read: a payload of { new int[] { 3 } } raises
        // characterManager.damage by 3.
        int damage = ((int[])((object[])args)[0])[0];
        c.characterManager.damage += damage;
    }
    public void UpDamageHitFun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        c.characterManager.damage += damage;
    }
    /// <summary>
    /// Adds the same amount in two places: the base card's yuanCard.damageJiacheng and
    /// characterManager.damage.
    /// </summary>
    public void UpDamageYongjiuKillFun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        c.baseCard.yuanCard.damageJiacheng += damage;
        c.characterManager.damage += damage;
    }
    public void ZengfuFun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        String[] teshuZhongji = { "CardFun", "BeforeMyTurn", "AfterMyTurn" };
        // Adds a power state of the given amount with a duration of -1, listing the
        // events that state reacts to.
        c.stateDataList.Add(new StateDataItem("力量", damage, -1, 0, c, teshuZhongji));
    }

    /// <summary>
    /// Unless the attacker's characterName is exactly "yingxiong", adds the amount to the
    /// attacker's "毒" state. With 3 already present and an amount of 2, the state becomes 5.
    /// </summary>
    public void DuxingShanghaiFun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        Character attacker = (Character)(((object[])args)[1]);
        Debug.Log(attacker.characterName);
        int n = 0;
        if (!attacker.characterName.Equals("yingxiong"))
        {
            n = attacker.stateList.GetStateByName("毒");
            attacker.stateList.SetState("毒", damage + n);
        }
    }
    /// <summary>
    /// Same steps as DuxingShanghaiFun.
    /// </summary>
    public void DuxingShanghai2Fun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        Character attacker = (Character)(((object[])args)[1]);
        Debug.Log(attacker.characterName);
        int n = 0;
        if (!attacker.characterName.Equals("yingxiong"))
        {
            n = attacker.stateList.GetStateByName("毒");
            attacker.stateList.SetState("毒", damage + n);
        }
    }
    /// <summary>
    /// Same steps as DuxingShanghaiFun.
    /// </summary>
    public void DuxingShanghai1Fun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        Character attacker = (Character)(((object[])args)[1]);
        Debug.Log(attacker.characterName);
        int n = 0;
        if (!attacker.characterName.Equals("yingxiong"))
        {
            n = attacker.stateList.GetStateByName("毒");
            attacker.stateList.SetState("毒", damage + n);
        }
    }
    /// <summary>
    /// Acts only while nowLife is at or below half of maxLife, and isOnece is false. For example, a
    /// maxLife of 130 gives a threshold of 65. Setting isOnece on both c and the Character returned
    /// by Fuzhi stops either from triggering this again.
    /// </summary>
    public void BanxuefenlieFun(System.Object args)
    {
        if (c.nowLife <= c.maxLife / 2 && !c.isOnece)
        {
            Debug.Log("分裂!!!");
            Character c2 = c.characterManager.Fuzhi("");
            c2.isOnece = true;
            c.isOnece = true;
        }
    }
    /// <summary>
    /// turnNumber is raised before SetYuBei, so SetYuBei gets the act and act number read after the
    /// change.
    /// </summary>
    public void JingshenyichangFun(System.Object args)
    {
        c.characterManager.turnNumber++;
        c.stateList.SetYuBei(c.characterManager.getNowAct(), c.characterManager.GetNowActNumber(), c.atimesN);
    }
    /// <summary>
    /// Runs only when the "盾" state is 0 while zhuangtai1 is still "有盾". zhuangtai1 is switched to
    /// "弱化" before the jump to 5, so later calls fail the check and the jump happens once unless
    /// zhuangtai1 is set back.
    /// </summary>
    public void PojiaTo5Fun(System.Object args)
    {
        if (c.stateList.GetStateByName("盾") == 0 && c.zhuangtai1.Equals("有盾"))
        {
            c.zhuangtai1 = "弱化";
            GoTo(5);
        }
    }
    /// <summary>
    /// Same rule as PojiaTo5Fun, with a jump to 7.
    /// </summary>
    public void PojiaTo7Fun(System.Object args)
    {
        Debug.Log("PojiaTo7" + c.zhuangtai1);
        if (c.stateList.GetStateByName("盾") == 0 && c.zhuangtai1.Equals("有盾"))
        {
            c.zhuangtai1 = "弱化";
            GoTo(7);
        }
    }

    /// <summary>
    /// Each call raises baojilv by 8 and scales the sprite's green and blue channels by 0.7,
    /// keeping red. The three-argument Color sets alpha to 1. The effect stacks: two calls leave
    /// green at 0.49 of its starting value.
    /// </summary>
    public void KuangbaoFun(System.Object args)
    {
        c.baojilv += 8f;
        c.GetComponent<SpriteRenderer>().color = new Color(c.GetComponent<SpriteRenderer>().color.r, c.GetComponent<SpriteRenderer>().color.g * .7f, c.GetComponent<SpriteRenderer>().color.b * .7f);


    }

    /// <summary>
    /// A non-negative value sets turnNumber outright. A negative value is subtracted, which moves
    /// turnNumber forward by its size: turnNumber 3 with GoTo(-2) becomes 5. Either way, SetYuBei
    /// then runs with the act read for the new position.
    /// </summary>
    public void GoTo(int turnNumber)
    {
        if (turnNumber < 0)
        {
            c.characterManager.turnNumber -= turnNumber;
        }
        else
        {
            c.characterManager.turnNumber = turnNumber;
        }
        c.stateList.SetYuBei(c.characterManager.getNowAct(), c.characterManager.GetNowActNumber(), c.atimesN);
    }

    /// <summary>
    /// Uses the Character in payload slot 2 only if it is present and alive: it calls
    /// LiliangTisheng(2, -1, 0) on that character's manager and adds 16 to its nowLife.
    /// </summary>
    public void HuishuoFun(System.Object args)
    {
        int damage = ((int[])((object[])args)[0])[0];
        Character attacker = (Character)(((object[])args)[1]);
        Character chayibuC = (Character)(((object[])args)[2]);
        if (chayibuC != null)
        {
            if (chayibuC.isAlive)
            {
                chayibuC.characterManager.LiliangTisheng(2, -1, 0);
                chayibuC.nowLife += 16;
            }
        }
    }
    /// <summary>
    /// Maps one of the five list field names to its label prefix; any other string gives an empty
    /// string.
    /// </summary>
    public static String GetCNName(String powerType)
    {
        String s = "";
        if (powerType.Equals("killPowers"))
        {
            s += "击杀：";
        }
        else if (powerType.Equals("beKillPowers"))
        {
            s += "亡语：";
        }
        else if (powerType.Equals("hitPowers"))
        {
            s += "攻击：";
        }
        else if (powerType.Equals("beHitPowers"))
        {
            s += "受伤：";
        }
        else if (powerType.Equals("livePowers"))
        {
            s += "结算：";
        }

        return s;
    }

}
