/*
 * Rebuilds the BaseDuihuaButton list from CommonData2 entries, cloning one per entry from cName
 * and cInfo, and fades each in over 0.3 seconds.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

public class Duihuakuang : MyCommonObject
{
    public List<BaseDuihuaButton> list = new List<BaseDuihuaButton>();
    public void GetButtons(params CommonData2[] data)
    {
        // Old buttons are killed and the list cleared first, so each call replaces the set rather
        // than appending to it.
        foreach (BaseDuihuaButton item in list)
        {
            item.BeKill();
        }
        list.Clear();
        for (int i = 0; i < data.Length; i++)
        {
            list.Add(cm.baseDuihuaButton.CloneMe(data[i].cName, data[i].cInfo));
        }
        foreach (BaseDuihuaButton item in list)
        {
            // The zero-duration fades force the image and the info to transparent before the 0.3
            // second fade-ins; s and st run side by side.
            var a = item.GetComponent<Image>().DOFade(0, 0f);
            var b = item.info.DOFade(0, 0f);
            var c = item.GetComponent<Image>().DOFade(1, 0.3f);
            var d = item.info.DOFade(1, 0.3f);

            Sequence s = DOTween.Sequence();
            Sequence st = DOTween.Sequence();

            s.Append(a);
            s.Append(c);

            st.Append(b);
            st.Append(d);

            cm.AddCardChild(item, transform);
        }
    }
    public void Show()
    {
        // huabu is shown and hidden in step with this panel.
        base.Show();
        cm.huabu.Show();
    }
    public void Hide()
    {
        base.Hide();
        cm.huabu.Hide();
    }
}
