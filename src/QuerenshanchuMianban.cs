/*
 * Confirming removes BaseCard.beingDelete from cardList, kills it and decrements deleteNumber
 * without going below zero; cancelling only hides the panel, as confirming also does.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuerenShanchuMianban : MyCommonObject
{
    public Button queren;
    public Button quxiao;

    public void Qurenren()
    {
        cm.cardList.Remove(BaseCard.beingDelete);
        BaseCard.beingDelete.BeKill();
        if (cm.deleteNumber > 0)
        {
            cm.deleteNumber--;
        }
        this.Hide();
    }

    public void Quxiao()
    {
        this.Hide();
    }
}
