/*
 * Sets hidden position (0,1500) and shown position (0,0) at Start, and holds a Baowu reference.
 */
using UnityEngine;

public class BaoWuQu : MyCommonObject{
public Baowu bw;

public void Start(){
	hidePosition=new Vector2(0,1500);
	showPosition=new Vector2(0,0);
}
}
