/*
 * MyCommonObject carrying two strings, an int, a bool and a UI Text; no logic.
 */
using UnityEngine;
using UnityEngine.UI;
public class DoSomethingPanel : MyCommonObject {
	public string xingwei;
	public string laiyuan;
	public int maxNumber;
	public bool gudingNum;
	public Text text;
}
