/*
 * Shows a message with the background at alpha a for showshijian seconds, then fades background
 * and text out over 0.3 seconds and hides; isShowing prevents overlapping runs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class QuanpingPanel : MyCommonObject
{

    Sequence s;
    Sequence st;
    public bool isShowing;
    public Text TextInfo;

    public void DuanzanShow(string info, float showshijian, TweenCallback tcb = null, float a = 0.8f)
    {
        // During a run only the text is swapped; the running timing is not restarted.
        TextInfo.text = info;     
        if (!isShowing)
        {
            s = DOTween.Sequence();
            st = DOTween.Sequence();
            isShowing = true;
            Show();
            var t1 = GetComponent<Image>().DOFade(a, 0f);
            var t2 = GetComponent<Image>().DOFade(a, showshijian);
            // FadeHide, on the background's last tween, hides the panel and clears isShowing so
            // the next call can start a new run.
            var t3 = GetComponent<Image>().DOFade(0, 0.3f).OnComplete(FadeHide);
            var t4 = TextInfo.DOFade(1, 0f);
            // tcb fires when the text's hold ends, just before its fade-out.
            var t5 = TextInfo.DOFade(1, showshijian).OnComplete(tcb);
            var t6 = TextInfo.DOFade(0, 0.3f);

            s.Append(t1);
            s.Append(t2);
            s.Append(t3);

            st.Append(t4);
            st.Append(t5);
            st.Append(t6);
        }
    }

    public void FadeHide()
    {
        Hide();
        isShowing = false;
    }
    

}
