/*
 * Toggles this panel; opening calls cm.CloseAllPaiQu before activating it, and Awake registers it
 * as cm.cpq.
 */
using UnityEngine;

public class ChouPaiQu : MonoBehaviour
{
    public CardManager cm;

    public void Awake()
    {
        cm.cpq = this;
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
