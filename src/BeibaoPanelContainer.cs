/*
 * Adds nothing to MyCommonObject; it only gives the container its own type.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BeibaoPanelContainer : MyCommonObject {
	
}
