/*
 * Model for one map node, which builds and owns its MapNodeUI. The static mp must be set before
 * any node is constructed, because the constructor clones its UI through mp. A "default" node
 * takes one random type from nodeTypeList. MapPanel.createMap fills in hang, lie and the
 * preNode/nextNode links.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MapNode
{
    public static MapPanel mp;
    public int hang;
    public int lie;
    public static List<string> nodeTypeList = new List<string>();
    public static string qishiNode = "guaiwu";
    public static string zhongNode = "shangdian";
    public List<MapNode> preNode = new List<MapNode>();
    public List<MapNode> nextNode = new List<MapNode>();
    public string nodeName;
    public MapNodeUI mni;

    public MapNode(string nodeName = "default")
    {
        mni = mp.getMapNodeUI();
        mni.mapNode = this;
        this.nodeName = nodeName;
        if (nodeName.Equals("default") == true)
        {
            // Draws one entry at random, so nodeTypeList must be non-empty; createMap calls
            // InitTypeList before it builds any default node.
            mni.buttonName = MTools.GetRandomSomeFromList(nodeTypeList, 1).ToArray()[0];
        }
        else
        {
            mni.buttonName = nodeName;
        }
        if (mni != null)
        {
            mp.cm.AddCardChild(mni, mp.fontPanel.gameObject.transform);
        }
    }

    /// <summary>
    /// Appends seven entries on each call and never clears the list. By default these are five
    /// guaiwu, one jingying and one baoxiang; otherwise they are seven copies of shijian. Repeated
    /// default calls therefore keep the same 5:1:1 odds.
    /// </summary>
    public static void InitTypeList(string shijian = "default")
    {
        string[] dates = new string[] { "guaiwu", "guaiwu", "jingying", "guaiwu", "baoxiang", "guaiwu", "guaiwu" };
        for (int i = 0; i < dates.Length; i++)
        {
            if (shijian.Equals("default"))
            {
                nodeTypeList.Add(dates[i]);
            }
            else
            {
                nodeTypeList.Add(shijian);
            }
        }
    }

    public void Bekill()
    {
        this.mni.Bekill();
    }
}
