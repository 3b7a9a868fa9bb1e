/*
 * Empty MyCommonObject subclass; all of its behavior is inherited from the base class.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPanel : MyCommonObject
{

}
