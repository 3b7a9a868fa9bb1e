/*
 * Toggles this panel's visibility and, each time it opens, asks gmc to RendPaiChiGrid.
 */
using UnityEngine;

public class CardPanel : MonoBehaviour
{

    public GameObject cardGrid;


     public GameManagerCard gmc;


    // Use this for initialization
    void Start()
    {

    }

    public void OpanPanel()
    {
        if (this.gameObject.active)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
            this.gmc.RendPaiChiGrid();
        }
    }



}
