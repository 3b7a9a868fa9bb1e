using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Registers itself as the card manager's canvas on first wake.
/// </summary>
public class GameManagerCard : MonoBehaviour
{
    public PaiChiGrid cardGrid;
    public BaseCard card;
    public CardManager cm;

    void Start()
    {
       
    }

    public void Awake()
    {
        if (cm.canvas == null)
        {
            cm.canvas = this;
        }
    }

    public void CreateNewCard(BaseCard img)
    {
        BaseCard bc = Instantiate(img);
        cm.AddCardChild(bc, cardGrid.transform);
    }

    /// <summary>
    /// Clears the grid and puts a copy of each deck card into it through CreateNewCard.
    /// </summary>
    public void RendPaiChiGrid()
    {
        cardGrid.RemoveAllListViewItem();
        var arr = cm.cardList.ToArray();
        for (int i = 0; i < arr.Length; i++)
        {
            CreateNewCard(arr[i]);
        }
    }
}
