/*
 * Holds references to a Card, a CardManager and a GameManagerCard.
 */
using UnityEngine;

public class RewardCard : MonoBehaviour {

	public Card card;
	public CardManager cardManager;
	public GameManagerCard gmc;

	public void addCard(){
	}
}
