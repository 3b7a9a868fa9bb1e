/*
 * Shows a character's health bar. setXueLiang scales the fill image's width by life over maxLife
 * and writes "life/maxLife". Dingwei links the bar to its character and places it in screen space
 * above the character's height.
 */
using UnityEngine;
using UnityEngine.UI;

public class Xuetiao : MonoBehaviour
{
    public Image xue;
    public Text xueInfo;
    public Character c;
    public CardManager cm;

    public void setXueLiang(float life, float maxLife)
    {
        if (life < 0)
        {
            life = 0;
        }

        // Life 30 of 120 gives 0.25; negative life is clamped to 0 first, so it shows as an empty
        // bar.
        float xueLiang = life / maxLife;
        if (!xue.IsDestroyed())
        {
            xue.rectTransform.localScale = new Vector2(xueLiang, 1);
        }

        xueInfo.text = life+"/"+maxLife;
    }

    void Awake()
    {
        if (cm.baseXuetiao == null)
        {
            cm.baseXuetiao = this;
        }
    }


    public void Dingwei()
    {
        c.xuetiao = this;
        transform.position =
            Camera.main.WorldToScreenPoint(new Vector2(c.transform.position.x,
                c.transform.position.y + c.cTall + 5));
    }

    public void setPosition(Vector2 v2)
    {
        
        
        
    }
}
