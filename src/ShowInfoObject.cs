using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update.
/// </summary>
public class ShowInfoObject : MonoBehaviour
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
