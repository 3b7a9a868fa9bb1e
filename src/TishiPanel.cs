/*
 * Shows a message for 1.2 seconds on a background at 0.95 alpha, then fades both out over 0.3
 * seconds and hides; isShowing blocks a second run until FadeHide.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 提示Panel
/// </summary>
public class TishiPanel : MyCommonObject
{

    Sequence s;
    Sequence st;
    public bool isShowing;
    public Text TextInfo;
    public void TishiShow(string info)
    {
        // A call during a run only swaps the text; the remaining time is not extended.
        TextInfo.text = info;
        if (!isShowing)
        {
            s = DOTween.Sequence();
            st = DOTween.Sequence();
            isShowing = true;
            Show();
            var c1 = GetComponent<Image>().DOFade(0.95f, 0f);
            var c2 = GetComponent<Image>().DOFade(0.95f, 1.2f);
            // FadeHide sits only on the background tween, which ends together with the text since
            // both sequences last 1.5 seconds.
            var c3 = GetComponent<Image>().DOFade(0, 0.3f).OnComplete(FadeHide);
            var t1 = TextInfo.DOFade(1, 0f);
            var t2 = TextInfo.DOFade(1, 1.2f);
            var t3 = TextInfo.DOFade(0, 0.3f);

            s.Append(c1);
            s.Append(c2);
            s.Append(c3);

            st.Append(t1);
            st.Append(t2);
            st.Append(t3);
        }
    }

    public void FadeHide()
    {
        Hide();
        isShowing = false;
    }


}
