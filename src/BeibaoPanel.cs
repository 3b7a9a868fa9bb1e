using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// cm must be assigned in the inspector before Awake.
/// </summary>
public class BeibaoPanel : MyCommonObject {

	// Use this for initialization
	public void Awake () {
		cm.beibaoPanel=this;
	}
	
}
