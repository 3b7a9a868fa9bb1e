/*
 * Registers as cm.qpq on Awake and toggles its own visibility, closing other pile views before
 * opening.
 */
using UnityEngine;

public class QiPaiQu : MonoBehaviour {
	public CardManager cm;
	public void Awake(){
		cm.qpq=this;
	}

	public void OpenAndClose(){
		   if(gameObject.active){
			   gameObject.SetActive(false);
		   }else{
			   cm.CloseAllPaiQu();
			   gameObject.SetActive(true);
		   }
	}
	
}
