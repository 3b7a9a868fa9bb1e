/*
 * Records which Baowu or BaseDuihuaButton opened it. On Show, it scales up from zero over 0.2 s
 * while its Image alpha dips to 0.1 and settles at 0.8.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class XuanPaiQu : MyCommonObject {
	public Baowu bw;
	public BaseDuihuaButton bdb;
	public void Show(){
		base.Show();
		transform.localScale=new Vector2(0,0);
		transform.DOScale(new Vector3(1,1,0),0.2f);
		var imageShow=GetComponent<Image>().DOFade(0.1f,0.05f);
		var imageHide=GetComponent<Image>().DOFade(0.8f,0.15f);
		var sequen=DOTween.Sequence();
		sequen.Append(imageShow);
		sequen.Append(imageHide);
	}
}
