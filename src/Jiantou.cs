using UnityEngine;
using DG.Tweening;

/// <summary>
/// Registers itself on the card manager.
/// </summary>
public class Jiantou : MonoBehaviour
{

    public CardManager cm;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }



    /// <summary>
    /// Only the first instance registers; later ones leave cm.jiantou unchanged. cm must be
    /// assigned before Awake, or this throws.
    /// </summary>
    public void Awake()
    {
        if (cm.jiantou == null) {
            cm.jiantou = this;
        }
    }
}
