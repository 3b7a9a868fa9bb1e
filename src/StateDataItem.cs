/*
 * Tracks every live state instance in one static list and runs the per-turn bookkeeping around the
 * player's turn. Each constructor call takes the next id and joins the list, and BeKill removes
 * the instance from both that list and its character's stateDataList. BeforeMyTurn resets BaseCard
 * counters, ages and grows all states, removes expired ones, lowers the player's "脆弱", raises
 * cm.boci and updates each character's intent and daojishi. AfterMyTurn runs the end-of-turn state
 * check and lowers "脆弱" on both character lists. GetCardManager must set cm before either turn
 * method runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 状态数据
/// </summary>
public class StateDataItem
{

    //所有的状态数据集合
    public static List<StateDataItem> list = new List<StateDataItem>();

    //id
    public static int idNumber = 0;

    //状态id
    public int stateId;

    //状态名
    public string stateName;

    //状态数值 点数
    public int stateNumber;

    //增加 之后
    public int stateUpNumber;

    //卡牌管理器引用
    public static CardManager cm;

    //该状态的所属角色
    public Character character;

    //该状态 times 时间         // -1无限时间
    public int stateLife;

    //释放状态的 释放时 -》 AfterMyTurn;结算时 -》 BeforeMyTurn;
    public string[] shijiList = new string[] { };


    /// <summary>
    /// Registration happens in the constructor, so every instance, once created, is in the static
    /// list until BeKill removes it.
    /// </summary>
    public StateDataItem(string name, int number, int life,int upNumber,Character character,string[] shijiList)
    {

        // Ids come from a counter that only goes up: the first state gets 0 and the next gets 1,
        // and ids are never reused.
        this.stateId = idNumber;
        this.stateName = name;
        this.stateNumber = number;
        this.stateLife = life;
        this.character = character;
        this.shijiList = shijiList;
        this.stateUpNumber = upNumber;
        
        idNumber++;

        list.Add(this);
    }


    /// <summary>
    /// 当前状态被杀死
    /// </summary>
    public void BeKill() {
        // Removes the state from both the global list and its owner's list, so neither keeps it
        // alive.
        list.Remove(this);
        character.stateDataList.Remove(this);
    }

    /// <summary>
    /// 获取卡牌管理器
    /// </summary>
    /// <param name="cardManager"></param>
    public static void GetCardManager(CardManager cardManager)
    {
        // Only the first CardManager is kept; later calls do not replace it.
        if (cm == null)
        {
            cm = cardManager;

        }
    }

    


    public void StateBeKill()
    {
        // The character's state display is rendered with "StateBeKill" before the state is
        // removed.
        character.stateList.RendList(character, "StateBeKill");
        Debug.Log("be kill");
        list.Remove(this);
        //删除下面的状态
        BeKill();
    }

    /// <summary>
    /// A positive stateLife counts down by one and adds stateUpNumber: life 2 and number 3 with up
    /// 1 become life 1 and number 4. Life -1 grows every turn without expiring, and life 0 stays
    /// unchanged.
    /// </summary>
    public void BeforeTurn()
    {

        if (stateLife > 0)
        {
            stateLife--;
            Debug.Log(stateName + " " + stateLife);
            stateNumber += stateUpNumber;
        }
        else if (stateLife == -1)
        {
            stateNumber += stateUpNumber;
        }
    }

    public void AfterTurn()
    {

    }

    public static void CheckTurn(string shiji)
    {
        // The loop walks a copy, because BeKill removes items from list during the loop.
        StateDataItem[] arr = list.ToArray();


        int len = arr.Length;

        //倒序检查
        for (int i = len - 1; i >= 0; i--)
        {
            // A state brought to 0 by BeforeTurn in the same pass is removed here, but its
            // character's list is still rendered with shiji.
            if (arr[i].stateLife == 0)
            {
                arr[i].BeKill();

            }

            arr[i].character.stateList.RendList(arr[i].character, shiji);

        }


    }

    /// <summary>
    /// Order matters: counters are reset and states aged before CheckTurn removes expired states
    /// and before characters settle their turns.
    /// </summary>
    public static void BeforeMyTurn()
    {


        BaseCard.attackNumber = 0;
        BaseCard.powerNumber = 0;
        BaseCard.skillNumber = 0;
        BaseCard.demonNumber = 0;
        BaseCard.statusNumber = 0;
        BaseCard.cardNumberPer = 0;
        

        foreach (StateDataItem item in list)
        {
            item.BeforeTurn();
        }

        CheckTurn("BeforeMyTurn");

        //自己回合扣除脆弱
        int cuiru = cm.myCharacter.stateList.GetStateByName("脆弱");

        // The player's "脆弱" drops by one at the start of each player turn and never goes below 0,
        // so 2 becomes 1.
        if (cuiru > 0) {
            cuiru--;
        }

        cm.myCharacter.stateList.SetState("脆弱", cuiru);
        cm.nextButton.gameObject.SetActive(true);
        cm.boci += 1;

        //怪物结算,这里结算应该先于后面
        Character[] ca = cm.characterList.ToArray();

        Character[] ca2 = cm.myCharacterList.ToArray();

        Debug.Log("arr length ------- " + ca.Length);

        // For characterList, daojishi only counts down to 0 here; the countdown starts no action
        // of its own.
        for (int i = ca.Length - 1; i >= 0; i--) {
            ca[i].stateList.SetYuBei(
                ca[i].characterManager.getNowAct(),
                ca[i].characterManager.GetNowActNumber(),
                ca[i].atimesN);
            
            if (ca[i].daojishi > 0) {
                ca[i].daojishi -= 1;
            }

            ca[i].JiesuanFun();

            

        }
        

        for (int i = ca2.Length - 1; i >= 0; i--)
        {
            ca2[i].stateList.SetYuBei(
                ca2[i].characterManager.getNowAct(),
                ca2[i].characterManager.GetNowActNumber(),
                ca2[i].atimesN);
            //如果大于0,则延迟击杀

           
            if (ca2[i].daojishi > 0)
            {
                ca2[i].daojishi -= 1;
                // For myCharacterList, reaching 0 on this turn starts Zibao with NextAndDie as its
                // follow-up, before JiesuanFun runs.
                if (ca2[i].daojishi == 0)
                {
                    ca2[i].characterManager.Zibao(ca2[i].characterManager.NextAndDie);
                }
            }

            ca2[i].JiesuanFun();
        }
    }

    /// <summary>
    /// AfterTurn has an empty body, so what this pass does to states comes from CheckTurn with
    /// "AfterMyTurn".
    /// </summary>
    public static void AfterMyTurn() {
        //改为状态结算,顺便当后置结算了

       


        foreach (StateDataItem item in list)
        {
            item.AfterTurn();
        }

        CheckTurn("AfterMyTurn");

        cm.nextButton.gameObject.SetActive(false);



        //扣除脆弱
        foreach (Character c in cm.characterList)
        {
            // Characters in characterList lose one "脆弱" at the end of the player's turn, while the
            // player loses it at the start of the turn.
            int chuiru = c.stateList.GetStateByName("脆弱");

            if (chuiru > 0)
            {
                chuiru--;
            }
            c.stateList.SetState("脆弱", chuiru);
            //毒是状态
            int nowDu = c.stateList.GetStateByName("毒");
            c.stateList.SetState("毒", nowDu);
            // Positive lifeHuifu is added to life once per turn end, for both lists.
            if (c.lifeHuifu > 0) {
                c.nowLife += c.lifeHuifu;
            }
        }

        //扣除脆弱
        foreach (Character c in cm.myCharacterList)
        {
            int chuiru = c.stateList.GetStateByName("脆弱");

            if (chuiru > 0) {
                chuiru--;
            }
            c.stateList.SetState("脆弱", chuiru);
            //毒是状态
            int nowDu = c.stateList.GetStateByName("毒");
            c.stateList.SetState("毒", nowDu);
            if(c.lifeHuifu > 0)
            {
                c.nowLife += c.lifeHuifu;
            }
        }
    }

}
