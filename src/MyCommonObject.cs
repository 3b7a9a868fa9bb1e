/*
 * Base behaviour for UI objects that move between a show and a hide position and register
 * themselves on a CardManager. The CommonShow and CommonHide methods set the movement state that
 * MoveMent consumes: tPosition, moveSpeed, moveWay, wucha, jianbian and canMove. Show and Hide
 * place the object at once, and FadeInAndOut fades it through DOTween before hiding it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine.UI;

public class MyCommonObject : MonoBehaviour
{

    public CardManager cm;

    public float moveSpeed;

    public Vector2 _tPosition;
    /// <summary>
    /// Setting a target also starts a zero-duration DOLocalMove to that value.
    /// </summary>
    public Vector2 tPosition
    {
        get
        {
            return _tPosition;
        }

        set
        {

            this.GetComponent<RectTransform>().transform.DOLocalMove(value, 0);
            _tPosition = value;


        }
    }


    public static List<string> valueNames = new List<string>();
    public object typeName;

    public Vector2 showPosition;
    public Vector2 hidePosition;

    /// <summary>
    /// Lowercases the first letter of the runtime class name. For example, StartGameButton becomes
    /// "startGameButton", and the object is stored into cm's public field of that name if one
    /// exists. cm must already be assigned for this to happen. hidePosition is always reset to (0,
    /// 1500), overriding inspector values.
    /// </summary>
    public void Awake()
    {

        //添加CardManager引用
        string name = this.GetType().Name;
        //将第一个小写
        name = name.Substring(0, 1).ToLower() + name.Substring(1);

        if (cm != null)
        {
            if (cm.GetType().GetField(name) != null)
            {
                // valueNames is static, so once a name is recorded (StringContain no longer gives
                // -1), later instances of the same class leave the first registered one in cm.
                if (MTools.StringContain(valueNames.ToArray(), name) == -1)
                {
                    cm.GetType().GetField(name).SetValue(cm, this);
                    valueNames.Add(name);

                }


            }
        }
        hidePosition = new Vector2(0, 1500);
    }

    public bool canMove = false;

    public bool awaysMove = false;
    public float wucha = 3.0f;

    public string moveWay = "n";
    public float jianbian = 0.0f;



    /// <summary>
    /// Steps toward tPosition along MTools.GetFangxiang, scaled by deltaTime, moveSpeed and a
    /// factor from moveWay. Once within wucha, it snaps to the target and clears canMove.
    /// </summary>
    public void MoveMent()
    {
        float dis = MTools.GetDistance(tPosition, this.GetComponent<RectTransform>().localPosition);
        if (dis > wucha)
        {
            float nowSpeed = 1;

            if (moveWay.Equals("n"))
            {
            }
            else if (moveWay.Equals("s"))
            {
                //慢到快
                if (dis > jianbian)
                {
                    // Slow to fast: while farther than jianbian the factor is below 1. For
                    // example, jianbian 500 and distance 1000 give 0.5, and the factor reaches 1
                    // near the target.
                    nowSpeed = (jianbian / dis);
                }

            }
            else if (moveWay.Equals("f"))
            {
                //快到慢
                if (dis > jianbian)
                {
                    // Fast to slow: for example, distance 1000 with jianbian 500 gives factor 2,
                    // shrinking toward 1 as the object closes in.
                    nowSpeed = dis / jianbian;
                }

            }

            Vector2 fangxiang = MTools.GetFangxiang(this.GetComponent<RectTransform>().localPosition, tPosition);
            this.GetComponent<RectTransform>().localPosition = new Vector2(this.GetComponent<RectTransform>().localPosition.x + fangxiang.x * Time.deltaTime * moveSpeed * nowSpeed, this.GetComponent<RectTransform>().localPosition.y + fangxiang.y * Time.deltaTime * moveSpeed * nowSpeed);
        }
        else
        {
            this.GetComponent<RectTransform>().localPosition = tPosition;
            canMove = false;
        }


    }

    public void SetPosition(Vector2 v2)
    {
        GetComponent<RectTransform>().localPosition = v2;
    }

    public void Update()
    {
        if (canMove || awaysMove)
        {
        }
    }

    /// <summary>
    /// Prepares a slow-to-fast move to showPosition at speed 10000 with jianbian 500, stopping
    /// within 120 units.
    /// </summary>
    public void CommonShow()
    {
        jianbian = 500;
        tPosition = showPosition;
        moveSpeed = 10000;
        wucha = 120;
        moveWay = "s";
        canMove = true;
    }


    /// <summary>
    /// Same move toward hidePosition, but it snaps only within 30 units.
    /// </summary>
    public void CommonHide()
    {
        jianbian = 500;
        tPosition = hidePosition;
        moveSpeed = 10000;
        wucha = 30;
        moveWay = "s";
        canMove = true;
    }

    public void Show()
    {
        this.GetComponent<RectTransform>().localPosition = showPosition;
    }
    public void Hide()
    {
        this.GetComponent<RectTransform>().localPosition = hidePosition;
    }

    /// <summary>
    /// 都是这样用的 会变白亮一下
    /// </summary>
    public void FadeInAndOut()
    {
        // Sets the material alpha to 1 instantly, holds it for 0.4 s, fades it to 0 over 0.4 s,
        // then calls Hide.
        var fadeIn = this.GetComponent<Image>().material.DOFade(1, 0);
        var hold = this.GetComponent<Image>().material.DOFade(1, 0.4f);
        var fadeOut = this.GetComponent<Image>().material.DOFade(0, 0.4f);
        Sequence seq = DOTween.Sequence();
        seq.Append(fadeIn);
        seq.Append(hold);
        seq.Append(fadeOut).OnComplete(()=>{Hide();});

    }





}
