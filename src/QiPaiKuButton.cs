using UnityEngine;

/// <summary>
/// Has no behaviour of its own beyond what MyCommonObject gives it.
/// </summary>
public class QiPaiKuButton : MyCommonObject
{
		// Use this for initialization
		void Start ()
		{

		}

		// Update is called once per frame
		void Update ()
		{

		}
}
