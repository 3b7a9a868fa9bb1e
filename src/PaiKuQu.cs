/*
 * Toggles the deck view held in paikuContainer. Opening it closes the other pile views and resizes
 * this panel to fit the deck. Awake registers only the first instance as cm.pkq.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PaiKuQu : MonoBehaviour
{
    public CardManager cm;
    public PaikuContainer paikuContainer;
    public void Awake()
    {
        if(cm.pkq==null){
        cm.pkq=this;
        }
    }

    public void ShowAndClose(){
           if(paikuContainer.gameObject.active==true){
               paikuContainer.gameObject.SetActive(false);
           }else{
                cm.CloseAllPaiQu();
               paikuContainer.gameObject.SetActive(true);
               int paishu=cm.cardList.ToArray().Length;
               Debug.Log("paishu : "+paishu);
               // Nine cards per row. Past three rows the panel grows 270 per extra row, then moves
               // down by half the height above 1080. For example, 40 cards give 5 rows, a height
               // of 1620 and a y of -270.
               int hang=(int)Mathf.Ceil((float)paishu/9);
               Debug.Log("hang : "+hang);
               if(hang>3){
               gameObject.GetComponent<RectTransform>().sizeDelta=new Vector2(1900,1080+(hang-3)*270);
               }
               gameObject.GetComponent<RectTransform>().localPosition=new Vector2(0,-(gameObject.GetComponent<RectTransform>().sizeDelta.y-1080)/2);
           }
    }
}
