/*
 * Closes the panel by deactivating the GameObject this component sits on.
 */
using UnityEngine;

public class AddCard : MonoBehaviour
{
    public void ClosePanel()
    {
        this.gameObject.SetActive(false);
    }
}
