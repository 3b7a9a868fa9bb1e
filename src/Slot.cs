/*
 * Pairs a UI Image with a Card reference; no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
public class Slot : MonoBehaviour {
	public Image image;
	public Card card;
}
