/*
 * Sets its shown and hidden positions at Start; ClickFun hides itself and whatever panel
 * cm.nowPanel holds.
 */
using UnityEngine;

public class Fanhuijian : MyCommonObject {
	// Use this for initialization
	public void Start () {
		showPosition=new Vector2(860,-360);
		hidePosition=new Vector2(1900,-360);
	}
	
 
	public void ClickFun(){
           cm.fanhuijian.Hide();
           cm.nowPanel.Hide();
   }
}
