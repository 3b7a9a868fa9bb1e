/*
 * Grid holding row and card counts that can clear all its children.
 */
using UnityEngine;

public class PaiChiGrid : MonoBehaviour {
	public int lineNumber=1;
	public int cardNumber=0;
	public void RemoveAllListViewItem()
	{
		// Destroy is deferred to the frame's end, so childCount and indices stay stable through
		// this loop.
		for (int i = 0; i < gameObject.transform.childCount; i++)
			Destroy(transform.GetChild(i).gameObject);
	}
}
