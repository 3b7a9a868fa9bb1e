/*
 * Registers the first instance as cm.stateListContainer, the parent StateList.CloneSelf uses.
 */
using UnityEngine;

public class StateListContainer : MonoBehaviour
{
    public CardManager cm;
    
    public void Awake()
    {
        if (cm.stateListContainer == null)
        {
            cm.stateListContainer = this;
        }
    }
}
