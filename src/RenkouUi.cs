/*
 * MyCommonObject UI that only holds the renkouNumber CommonNumber reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class RenkouUI : MyCommonObject
{

    public CommonNumber renkouNumber;

}
