/*
 * On Awake, registers itself as cm.nextButton unless one is already set, so the first instance to
 * wake keeps the slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestNext : MonoBehaviour
{
    public CardManager cm;

    public void Awake()
    {
        if(cm.nextButton == null)
        {
            cm.nextButton = this;
        }
    }


}
