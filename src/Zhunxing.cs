/*
 * Chooses and plays a card's target. The trigger callbacks pick and highlight a Character, Update
 * places cm.jiantou for demon cards, and UseCard plays baseCard. baseCard must be set before the
 * object is shown, since Update and the triggers read it. UseCard checks energy in cm.fjcnl, and
 * for demon cards free population, then removes the card from the hand, applies it and takes the
 * cost. It ends by clearing baseCard and targetCharacter on every path. SetZhishi bends
 * cm.zhishitiao's items into a curve that ends at a point.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Zhunxing : MonoBehaviour
{
    public BoxCollider2D bc;
    public Character character;
    public CardManager cm;
    public Character targetCharacter = null;
    public BaseCard baseCard = null;

    public void Awake()
    {
        cm.zhunxing = this;
        this.gameObject.SetActive(false);
        
    }

    private void Update()
    {
        if (baseCard.CardType.Equals("demon"))
        {
            if (transform.position.y > -10)
            {
                // MTools.QujianXuanze gets each player character's x and this object's x; its
                // first result becomes the arrow's x and its second the card's insertNumber.
                var characterPositionList = new System.Collections.Generic.List<float>();
                foreach (var chara in cm.myCharacterList)
                {
                    characterPositionList.Add(chara.transform.position.x);
                }

                var xuanzhongX = float.Parse(
                    MTools.QujianXuanze(characterPositionList, this.transform.position.x)[0]);
                baseCard.insertNumber = int.Parse(
                    MTools.QujianXuanze(characterPositionList, this.transform.position.x)[1]);
                cm.jiantou.transform.position = new Vector2(xuanzhongX, -10);
                cm.jiantou.gameObject.SetActive(true);
                MTools.ChangeSprite(cm.jiantou.gameObject,
                    "enemy/" + baseCard.cardClassName + "/" + baseCard.cardClassName + "1");
            }
            else if (baseCard.CardType.Equals("demon") )
            {
                cm.jiantou.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves the last item of cm.zhishitiao.list to the given world point, then lays every item
    /// along y = k·sqrt(|x|) in local space, with k = lastY / sqrt(|lastX|). This makes the chain
    /// start at the local origin and end at that item. With five items and the last at (100, 50), k
    /// = 5 and the step is 25, giving y = 0, 25, 35.4, 43.3 and 50.
    /// </summary>
    public void SetZhishi(Vector2 position)
    {
        float x = 0;
        
        var zhishitiaoItems = cm.zhishitiao.list.ToArray();
        cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.position = new Vector2(position.x, position.y);
        var xSpan = cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.localPosition.x
                    / (zhishitiaoItems.Length - 1);
        var xFangXiang = cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.localPosition.x
                         / Mathf.Abs(cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.localPosition.x);
        var yFangXiang = cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.localPosition.y
                         / Mathf.Abs(cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1].transform.localPosition.y);
        for (int i = 0; i < zhishitiaoItems.Length; i++)
        {
            var fenzifenmuCha = cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1]
                .transform.localPosition.y / Mathf.Sqrt(Mathf.Abs(cm.zhishitiao.list.ToArray()[zhishitiaoItems.Length - 1]
                .transform.localPosition.x));
            var fenmu = Mathf.Sqrt(Mathf.Abs(x));
            var y = fenzifenmuCha * fenmu;
            // xiejiao = 2y / k² is the reciprocal of the curve's slope k / (2·sqrt(x)); at x = 25
            // with k = 5, y = 25, so the slope is 0.5 and xiejiao is 2.
            var xiejiao = y * 2 / fenzifenmuCha / fenzifenmuCha;

            cm.zhishitiao.list.ToArray()[i].chudu = MTools.AngleOfXielv(yFangXiang * xiejiao * -1 * yFangXiang, xFangXiang) + 
            ((yFangXiang * xFangXiang > 0) ? 0 : 180);
            // A last local x of 0 makes k infinite and k·0 NaN; such items are placed at height 0.
            if (float.IsNaN(y))
            {
                y = 0;
            }
            cm.zhishitiao.list.ToArray()[i].transform.localPosition = new Vector2(x, y);
            x += xSpan;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        
        targetCharacter = collision.gameObject.GetComponent<Character>();
        if (baseCard.CardType.Equals("demon"))
        {
            return;
        }
        if (baseCard.isZhixiang)
        {
            // Accepted when onlyOur and the target's teamN is not 0, when onlyEnemy and teamN is
            // 0, or when neither flag is set.
            if ((baseCard.onlyOur && targetCharacter.teamN != 0) 
                || (baseCard.onlyEnemy && targetCharacter.teamN ==0) 
                || (!baseCard.onlyEnemy && !baseCard.onlyOur))
            {
                cm.HuifuMubiaoyanse();
                targetCharacter.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0);
            }
            else
            {
                // A rejected target is cleared, so UseCard's targeted branch will not run.
                targetCharacter = null;
            }
            
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        cm.jiantou.gameObject.SetActive(false);
        if(targetCharacter != null)
            targetCharacter.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
        targetCharacter = null;
    }

    /// <summary>
    /// A targeted card needs an accepted target, while untargeted non-demon and demon cards need
    /// this object above y = -10. A non-demon isZhixiang card with no target matches no branch and
    /// is only cleared.
    /// </summary>
    public void UseCard()
    {
        if (baseCard != null && baseCard.isZhixiang && targetCharacter != null)
        {
            if (cm.fjcnl >= baseCard.cardCost)
            {
                var cardIndex = cm.shoupaiList.IndexOf(baseCard);
                if (baseCard.CardType.Equals("status"))
                {
                    // status cards also need a free equipment slot: with chengzai 2 and
                    // chengzaishangxian 3, slot 2 gets the card image and chengzai becomes 3; at 3
                    // the limit message shows and no energy is spent.
                    if (targetCharacter.chengzai < targetCharacter.chengzaishangxian)
                    {
                        targetCharacter.stateList.zhuangbeiList.ToArray()[targetCharacter.chengzai].GetComponent<Image>().color =
                            new Color(1, 1, 1);
                        MTools.ChangeImage(
                            targetCharacter.stateList.zhuangbeiList.ToArray()[targetCharacter.chengzai].gameObject,
                            "cards/" + baseCard.cardClassName);
                        targetCharacter.chengzai++;
                        cm.UseCard(cardIndex);
                        baseCard.CardFun(targetCharacter);
                        if (targetCharacter)
                        {
                            cm.jiantou.gameObject.SetActive(false);
                            targetCharacter.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        }
                        cm.fjcnl -= baseCard.cardCost;
                    }
                    else
                    {
                        cm.tishiPanel.TishiShow("已达装备上限");
                    }
                }
                else
                {
                    cm.UseCard(cardIndex);
                    baseCard.CardFun(targetCharacter);
                    if (targetCharacter)
                    {
                        cm.jiantou.gameObject.SetActive(false);
                        targetCharacter.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                    }
                    cm.fjcnl -= baseCard.cardCost;
                }
            }
            else
            {
                cm.tishiPanel.TishiShow("能量不足");
            }
            // Runs after success and after each refusal, so the arrow and highlight are reset
            // either way.
            if (targetCharacter)
            {
                cm.jiantou.gameObject.SetActive(false);
                targetCharacter.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
            }
        }else if(baseCard != null && !baseCard.CardType.Equals("demon") && !baseCard.isZhixiang)
        {
            // Here CardFun runs before cm.UseCard, with whatever target is recorded, which may be
            // null.
            if (transform.position.y > -10)
            {
                if (cm.fjcnl >= baseCard.cardCost)
                {
                    var cardIndex = cm.shoupaiList.IndexOf(baseCard);
                    baseCard.CardFun(targetCharacter);
                    cm.UseCard(cardIndex);
                    cm.fjcnl -= baseCard.cardCost;
                }
                else
                {
                    cm.tishiPanel.TishiShow("能量不足");
                }
            }
        }else if (baseCard != null && baseCard.CardType.Equals("demon"))
        {
            if (transform.position.y > -10)
            {
                if (cm.fjcnl >= baseCard.cardCost)
                {
                    EnemyData enemyData = EnemyData.GetEnemyData(baseCard.cardClassName);
                    // Free population is cm.renkou minus cm.nowrenkou: with 10 and 7, an enemy
                    // needing 4 is refused and one needing 3 is summoned through CardZhaohuan.
                    if (enemyData.renkou > cm.renkou - cm.nowrenkou)
                    {
                        
                        cm.tishiPanel.TishiShow("人口不足");
                    }
                    else
                    {
                        var cardIndex = cm.shoupaiList.IndexOf(baseCard);
                        baseCard.CardZhaohuan(targetCharacter);
                        cm.UseCard(cardIndex);
                        cm.fjcnl -= baseCard.cardCost;
                    }
                    
                    
                }
                else
                {
                    cm.tishiPanel.TishiShow("能量不足");
                }

                cm.jiantou.gameObject.SetActive(false);
            }
        }

        // Cleared on every path, so each call starts with no card and no target.
        baseCard = null;
        targetCharacter = null;
    }
}
