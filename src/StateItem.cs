/*
 * Shows one state icon and handles pointer hover. Entering shows stateInfo in the shared InfoPanel
 * at the icon's screen position, passed as "ui" so no camera conversion is done. Leaving hides the
 * panel.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class StateItem : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{

    //状态展示图片字段
    public StateNumber stateNumber;

    public string stateName;

    public string res;

    //状态数值
    public int number;

    //图标的数值后面画面板数值
    public int _fanelNumber = 0;

    public int stateId;

    public string stateColor;

    //独有数值获取
    public string stateInfo = "";

    /// <summary>
    /// Needs an InfoPanel in the scene: ShowInfo moves the shared panel without checking for one.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        InfoPanel.ShowInfo(stateInfo, new Vector2(transform.position.x,transform.position.y), "ui");
    }

    /// <summary>
    /// Hiding is shared, so leaving any icon hides the panel, even if another caller opened it.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        InfoPanel.HidePanel();
    }

    public void ShowInfo() {
        
    }

    public void Test() {
        
    }
}
