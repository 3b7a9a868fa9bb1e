/*
 * CommonLine subclass that adds nothing; all of its behavior is inherited.
 */
using UnityEngine;


public class Xiantiao : CommonLine
{
}
