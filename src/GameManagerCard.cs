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
    }

    /// <summary>
    /// Clears the grid and calls CreateNewCard per card, which has an empty body here.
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
