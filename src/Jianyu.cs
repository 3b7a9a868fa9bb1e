/*
 * A one-cost skill card with hujia 5. Awake sets its data and writes it to the UI. Playing it adds
 * a 盾 state built from hujia to cm.myCharacter with a CardFun trigger, then re-renders that
 * character's state list for the CardFun event.
 */
using UnityEngine;

public class Jianyu : BaseCard
{
    void Awake()
    {
        base.Awake();

        cardCost = 1;

        CardType = "skill";
        cardName = "剑御";
        cardClassName = "Jianyu";
       
        hujia = 5;
        cardInfo = "5护甲";
        cardInfoUI.text = cardInfo;
        cardNameUI.text = cardName;
        CardCostUI.text = cardCost + "";

        isZhixiang = false;

    }

    public override void CardFun(Character c)
    {
        base.CardFun(c);
        string[] triggers = new string[] { "CardFun" };
        cm.myCharacter.stateDataList.Add(new StateDataItem("盾", hujia, 1, 0, cm.myCharacter, triggers));
        cm.myCharacter.stateList.RendList(cm.myCharacter, "CardFun");
    }

}
