/*
 * MyCommonObject panel that only holds TreePanel and NodeInfoPanel references.
 */
using UnityEngine;


public class TianfuPanel : MyCommonObject
{
    public TreePanel treePanel;
    public NodeInfoPanel nodeInfoPanel;
}
