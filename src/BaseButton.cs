/*
 * Forwards a click by passing the method name in buttonFun, with this button as the single
 * argument, to cm.buttonManager.Runfun; nothing happens if cm or its buttonManager is null.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using System;

public class BaseButton :MyCommonObject,IPointerClickHandler
{
	

	public Vector2 buttonPosition;
	public string buttonName="default";

	public string buttonFun="TestFun";
	public string buttonInfo="";

	public string buttonId="";
	public string buttonImageRes="";
	
	
	public void OnPointerClick(PointerEventData eventData)
    {
		// TestFun is the default buttonFun, so a button left unconfigured ignores clicks.
		if(buttonFun.Equals("TestFun"))
		{
			
			return;
		}
		if(cm!=null)
		{
			if(cm.buttonManager!=null)
			{
				cm.buttonManager.Runfun(buttonFun,new object[]{this});		
			}
		}
    }

    

}
