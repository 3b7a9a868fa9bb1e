/*
 * Registers as cm.spq on Awake; OpenAndClose toggles it without closing other pile views.
 */
using UnityEngine;

public class ShouPaiQu : MonoBehaviour {
	public CardManager cm;
	public void Awake(){
	   cm.spq=this;
	}

	public void OpenAndClose(){
		   if(gameObject.active){
			   gameObject.SetActive(false);
		   }else{
			   gameObject.SetActive(true);
		   }
	}
}
