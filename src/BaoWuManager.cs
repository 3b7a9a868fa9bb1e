/*
 * Holds a single guidao flag that starts false and nothing else.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaoWuManager
{
    public bool guidao = false;
    public BaoWuManager()
    {

    }
}
