/*
 * Three clickable choice items and the panel that owns them. ChoosePanel registers itself on cm
 * when no panel is set yet and numbers its items 1 to 3. Clicking an item runs its funName on cm
 * with funArgs through cm.Runfun; an item with no funName does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class chooseItem : MonoBehaviour, IPointerClickHandler
{
    public string chooseId;

    public CardManager cm;

    public string funName;

    public object[] funArgs;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (funName != null)
        {
            cm.Runfun(funName, funArgs);
        }


    }

}


public class ChoosePanel : MonoBehaviour
{

    public CardManager cm;

    public chooseItem ci1;
    public chooseItem ci2;
    public chooseItem ci3;

    public void Awake()
    {
        if (cm.choosePanel == null)
        {
            cm.choosePanel = this;
        }

        ci1.chooseId = "1";
        ci2.chooseId = "2";
        ci3.chooseId = "3";
    }

}
