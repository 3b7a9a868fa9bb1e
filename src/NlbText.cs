/*
 * CommonNumber that assigns itself to cm.nlbText on Awake; cm must be set.
 */
using UnityEngine;
using UnityEngine.UI;
public class NlbText : CommonNumber {
	public CardManager cm;

	public void Awake(){
		cm.nlbText=this;
	}
}
