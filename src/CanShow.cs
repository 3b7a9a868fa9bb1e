/*
 * Writes the number 123 to the Unity console; the GameObject argument is not read.
 */
using UnityEngine;

internal class CanShow
{
	public static void ShowInfo(GameObject go)
	{
		Debug.Log(123);
	}
}
