/*
 * MyCommonObject panel that only adds a reference to the shuzhi Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HuiheBan : MyCommonObject
{
    public Text shuzhi;
}
