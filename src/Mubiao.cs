/*
 * While the static first flag is true, Awake starts an endless 0.8-to-1 scale pulse and
 * deactivates the object.
 */
using UnityEngine;
using DG.Tweening;
public class Mubiao : MonoBehaviour {
	public static bool first=true;
	public void Awake(){
           if(first){
			    var small=transform.DOScale(new Vector3(0.8f,0.8f,0),0.4f);
				var big= transform.DOScale(new Vector3(1,1,0),0.5f);	
				var  sq=  DOTween.Sequence();			
				sq.Append(small);
				sq.Append(big);
				sq.SetLoops(-1);
				gameObject.SetActive(false);
		   }
	}
}
