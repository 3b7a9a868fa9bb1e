/*
 * Turns a UI image into a button that tells a tap from a press-and-hold. A tap calls a method
 * chosen by name through reflection. Holding for 0.35 seconds shows buttonInfo in InfoPanel until
 * release. OnPointerDown schedules ShowFun and sets isShowing, and ShowFun clears that flag once
 * the hold is reached, so OnPointerUp and OnPointerClick read the shared flag to learn which
 * gesture happened. Setting buttonName swaps the image and derives the click method name, and
 * setting canBeClick tints the image and may deactivate the object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BaseButtonImage : MonoBehaviour,IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{

    public string funName = "TestFun";
    public string showFunName = "TestShowFun";
    public string hideFunName = "TestHideFun";

    public string buttonInfo = "";//按钮说明文字

    public string _buttonName;
    /// <summary>
    /// Setting a name such as "Attack" passes "BaseButtonImage/Attack" to MTools.ChangeImage and
    /// makes the click method "AttackFun". The show and hide names are reset to their fixed values.
    /// </summary>
    public string buttonName
    {
        get
        {
            return _buttonName;
        }
        set
        {

            MTools.ChangeImage(this.gameObject, "BaseButtonImage/" + value);
            funName = value + "Fun";
            showFunName = "ShowFunName";
            hideFunName = "HideFunName";
            _buttonName = value;
        }
    }

    public bool canShow = true;

    /// <summary>
    /// Forces the fixed show and hide names over any inspector values. ShowFun and HideFun call
    /// ShowFunName and HideFunName directly, not through these strings.
    /// </summary>
    protected void Awake()
    {
        showFunName = "ShowFunName";
        hideFunName = "HideFunName";
    }

    public bool _canBeClick;
    /// <summary>
    /// Enabling restores a white tint. Disabling tints the image grey (55/255 per channel) and
    /// deactivates the object unless the runtime type name is exactly MapNodeUI or BaowuItem, so
    /// those subclasses stay visible while disabled.
    /// </summary>
    public bool canBeClick
    {
        get
        {
            return _canBeClick;
        }
        set
        {
            if (value)
            {


                this.GetComponent<Image>().color = new Color(1, 1, 1);
            }
            else
            {
                this.GetComponent<Image>().color = new Color(55.0f / 255.0f, 55.0f / 255.0f, 55.0f / 255.0f);

                if (!this.GetType().ToString().Equals("MapNodeUI") && !this.GetType().ToString().Equals("BaowuItem"))
                {
                    this.gameObject.SetActive(false);
                }
            }
            _canBeClick = value;
        }
    }

    public bool isActive = true;

    /// <summary>
    /// Looks up three public methods on the runtime type and calls them in order: BeforeCommonFun,
    /// then the named method, then AfterCommonFun. Missing hooks are skipped silently; only a
    /// missing target method is logged. The same args array goes to all three calls, so they need
    /// compatible parameter lists.
    /// </summary>
    public void Runfun(string funName, object[] args)
    {
        System.Reflection.MethodInfo mi = this.GetType().GetMethod(funName);
        System.Reflection.MethodInfo miB = this.GetType().GetMethod("BeforeCommonFun");
        System.Reflection.MethodInfo miA = this.GetType().GetMethod("AfterCommonFun");
        if (miB != null)
        {
            miB.Invoke(this, args);
        }
        if (mi != null)
        {
            mi.Invoke(this, args);
        }
        else
        {
            Debug.Log("没有这样的方法!");

        }
        if (miA != null)
        {
            miA.Invoke(this, args);
        }

    }

    /// <summary>
    /// Runs after pointer up. isShowing is false here only when the press ended before the hold
    /// delay, so a long press never runs the click method.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isActive) { return; }

        if (!canBeClick)
        {
            return;
        }
        if (!isShowing)
        {

            Runfun(funName, null);

        }
        else
        {

        }
    }

    public void Update()
    {

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isActive) { return; }
        // The scheduled call is not cancelled on release, which is why ShowFun checks isShowing
        // before doing anything.
        Invoke("ShowFun", 0.35f);
        isShowing = true;

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!isActive) { return; }
        // A false flag means ShowFun already ran (long press): the panel is hidden and the flag is
        // set back to true to block the following click. A true flag means a short press: clearing
        // it lets OnPointerClick run the action and turns the pending ShowFun into a no-op.
        if (!isShowing)
        {
            HideFun();
            isShowing = true;
        }
        else
        {
            this.isShowing = false;
        }

    }

    public bool isShowing = false;

    public void ShowFun()
    {

        if (this.isShowing)
        {
            if (canShow)
            {
                ShowFunName();
            }
            // Marks the press as long for OnPointerUp even when canShow kept the panel from
            // appearing.
            isShowing = false;
        }
    }
    public void HideFun()
    {
        HideFunName();
    }

    public void ShowFunName()
    {
        InfoPanel.ShowInfo(this.buttonInfo, this.transform.position, "ui");
    }
    public void HideFunName()
    {
        InfoPanel.HidePanel();

    }

    public void BeKill()
    {
        GameObject.Destroy(this.gameObject);
    }

}
