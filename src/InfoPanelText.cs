using UnityEngine;

/// <summary>
/// Marker component used to find the panel's Text.
/// </summary>
public class InfoPanelText : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
