/*
 * A one-cost skill card marked xiaohao with hujia 8. Playing it adds a 力量 state built with the
 * values 3, 2 and 0 to cm.myCharacter, triggered on CardFun and BeforeMyTurn, then re-renders the
 * state list for CardFun.
 */
using UnityEngine;

public class Mingshi : BaseCard
{
    void Awake()
    {
        base.Awake();

        cardCost = 1;

        CardType = "skill";
        cardName = "明示";
        cardClassName = "Mingshi";
       
        hujia = 8;
        cardInfo = "8护甲 消耗";
        xiaohao = true;
        // These checks keep Awake from throwing when a UI text reference is unassigned.
        if (cardInfoUI != null)
        {
            cardInfoUI.text = cardInfo;
        }
        if (cardNameUI)
        {
            cardNameUI.text = cardName;
        }
        if (CardCostUI)
        {
            CardCostUI.text = cardCost + "";
        }

        isZhixiang = false;

    }

     public override void CardFun(Character c)
    {
        base.CardFun(c);
        string[] triggers = new string[] { "CardFun", "BeforeMyTurn" };
        cm.myCharacter.stateDataList.Add(new StateDataItem("力量", 3, 2, 0, cm.myCharacter, triggers));
        cm.myCharacter.stateList.RendList(cm.myCharacter, "CardFun");
    }

}
