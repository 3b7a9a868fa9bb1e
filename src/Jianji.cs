/*
 * A card that writes its inherited info, name and cost to its UI and adds nothing to the base
 * effect.
 */
using UnityEngine;

public class Jianji : BaseCard
{
  void Awake()
    {
        base.Awake();

        cardInfoUI.text = cardInfo;
        cardNameUI.text = cardName;
        CardCostUI.text = cardCost + "";
    }

    public override void CardFun(Character c)
    {
        base.CardFun(c);
    }
}
