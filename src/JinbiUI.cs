/*
 * MyCommonObject UI holding the jinbiNumber CommonNumber, whose text can pulse on change.
 */
using UnityEngine;
using UnityEngine.UI;

public class JinbiUI : MyCommonObject
{
    public CommonNumber jinbiNumber;
}
