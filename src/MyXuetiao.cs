/*
 * Draws a life bar by scaling the xue image horizontally to life/maxLife and writing both numbers
 * as text. Awake registers the first instance on the CardManager.
 */
using UnityEngine;
using UnityEngine.UI;

//我的数据设置

public class MyXuetiao : MonoBehaviour
{
    public Image xue;

    public CommonNumber xueInfo;

    public Character c;

    public CardManager cm;

    //设定血条
    public void setXueLiang(float life, float maxLife) {

        // Negative life is shown as 0, so the bar never gets a negative width.
        if (life < 0) {
            life = 0;
        }

        // For example, 15 of 20 gives a bar at 0.75 of its full width.
        float v1 = life / maxLife;

        xue.rectTransform.localScale = new Vector2(v1,1);

        xueInfo.text = life + "/" + maxLife;

    }

    public void Awake()
    {
        if (cm.myXuetiao == null) {
            cm.myXuetiao = this;
        }
    }
}
