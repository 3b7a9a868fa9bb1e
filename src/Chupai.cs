/*
 * BaseButton that also holds a UI Text reference named number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chupai : BaseButton {
    public Text number;
}
