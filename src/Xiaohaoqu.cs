/*
 * On Awake, registers itself as cm.xhq; OpenAndClose toggles its own visibility, calling
 * cm.CloseAllPaiQu before it activates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class XiaoHaoQu : MonoBehaviour
{
    public CardManager cm;
    public void Awake()
    {
        cm.xhq = this;
    }

    public void OpenAndClose()
    {
        if (gameObject.active)
        {
            gameObject.SetActive(false);
        }
        else
        {
            cm.CloseAllPaiQu();
            gameObject.SetActive(true);
        }
    }

}
