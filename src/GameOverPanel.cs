/*
 * Panel built on MyCommonObject that only adds a reference to the jingyan Text.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameOverPanel : MyCommonObject
{
    
    public Text jingyan;

}
