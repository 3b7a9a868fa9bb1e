/*
 * Adds nothing to MyCommonObject; its inherited Awake stores it in cm.startGameButton when such a
 * field exists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StartGameButton : MyCommonObject
{
}
