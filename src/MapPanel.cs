/*
 * Builds and draws a twenty-row node map. createMap sets MapNode.mp, fills mapData row by row with
 * node types, positions and preNode/nextNode links, then schedules Lianxian to draw one line per
 * link. Row 0 holds the single boss node at the top and row 19 holds four start nodes; every link
 * joins a row to the row before it. JihuoRow and UnJihuoRow switch a whole row's pulse, and
 * ClearMap destroys every node UI before a rebuild.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapPanel : MyCommonObject
{
    /// <summary>
    /// Indexed [row][column]. It starts as an empty array, so the first ClearMap finds no rows to
    /// destroy.
    /// </summary>
    public static MapNode[][] mapData = new MapNode[0][];
    public Image fontPanel;
    public Image endPanel;
    public MapNodeUI mapNodeUIBase;

    /// <summary>
    /// Column pairs for the extra crossing links. One (from, to) entry is picked from each list per
    /// row, so columns 0-1, 1-2 and 2-3 each get one crossing link in a random direction.
    /// </summary>
    public static List<ZuoBiao> duizi1 = new List<ZuoBiao>();
    public static List<ZuoBiao> duizi2 = new List<ZuoBiao>();
    public static List<ZuoBiao> duizi3 = new List<ZuoBiao>();

    public void Awake()
    {
        if (cm.mapPanel == null)
        {
            cm.mapPanel = this;
        }
    }

    /// <summary>
    /// Clones mapNodeUIBase when it is assigned; otherwise clones cm.mapNodeUI, the first MapNodeUI
    /// that registered itself in Awake.
    /// </summary>
    public MapNodeUI getMapNodeUI()
    {
        if (mapNodeUIBase != null)
        {
            return GameObject.Instantiate(mapNodeUIBase);
        }
        else
        {
            return GameObject.Instantiate(cm.mapNodeUI);
        }
    }

    public void createMap(int n)
    {
        MapNode.InitTypeList();
        ClearMap();
        // This must be assigned before the first new MapNode, because that constructor clones its
        // UI through mp.
        MapNode.mp = this;

        // The pair lists are static, so they are filled only on the first build and reused after
        // that.
        if (duizi1.ToArray().Length == 0)
        {
            duizi1.Add(new ZuoBiao(0, 1));
            duizi1.Add(new ZuoBiao(1, 0));
        }
        if (duizi2.ToArray().Length == 0)
        {
            duizi2.Add(new ZuoBiao(1, 2));
            duizi2.Add(new ZuoBiao(2, 1));
        }
        if (duizi3.ToArray().Length == 0)
        {
            duizi3.Add(new ZuoBiao(2, 3));
            duizi3.Add(new ZuoBiao(3, 2));
        }

        // The boss is built with the name "boss" and flagged isBoss so it gets the larger pulse,
        // then renamed "root".
        MapNode bossNode = new MapNode("boss");
        bossNode.mni.isBoss = true;
        bossNode.nodeName = "root";

        mapData = new MapNode[20][];
        mapData[0] = new MapNode[] { bossNode };
        bossNode.mni.transform.DOScale(new Vector2(3, 3), 0.2f);
        bossNode.mni.transform.DOLocalMove(new Vector2(0, 4090), 0.2f);

        // Row 19 gets four qishiNode starts, rows 1-3 four random types, and rows 5, 10 and 15 a
        // single zhongNode. Rows 16-18 get four qishiNode in shuffled order, and every other row
        // four random types.
        for (int i = 1; i < mapData.Length; i++)
        {
            if (i == mapData.Length - 1)
            {
                mapData[i] = new MapNode[]{ new MapNode(MapNode.qishiNode), new MapNode(MapNode.qishiNode),
                                            new MapNode(MapNode.qishiNode), new MapNode(MapNode.qishiNode) };
            }
            else if (i < 4)
            {
                mapData[i] = new MapNode[] {    new MapNode("default"), new MapNode("default"),
                                            new MapNode("default"), new MapNode("default") };
            }
            else if (i % 5 != 0)
            {
                // mapData.Length - i <= 4 selects rows 16, 17 and 18 here.
                if (mapData.Length - i <= 4)
                {
                    List<String> reList = new List<string>();
                    reList.Add(MapNode.qishiNode);
                    reList.Add(MapNode.qishiNode);
                    reList.Add(MapNode.qishiNode);
                    reList.Add(MapNode.qishiNode);
                    reList = MTools.GetRandomSomeFromList(reList, 4);
                    String[] restringArr = reList.ToArray();
                    mapData[i] = new MapNode[] {    new MapNode(restringArr[0]), new MapNode(restringArr[1]),
                                                new MapNode(restringArr[2]), new MapNode(restringArr[3]) };
                }
                else
                {
                    mapData[i] = new MapNode[] {new MapNode("default"), new MapNode("default"),
                                            new MapNode("default"), new MapNode("default") };
                }

            }
            else
            {
                mapData[i] = new MapNode[] { new MapNode(MapNode.zhongNode) };
            }

            // Picks one entry from each pair, for example (1,0), (1,2) and (3,2). It picks even
            // for rows that later skip the extra links.
            List<ZuoBiao> zl = new List<ZuoBiao>();
            zl.AddRange(MTools.GetRandomSomeFromList(duizi1, 1));
            zl.AddRange(MTools.GetRandomSomeFromList(duizi2, 1));
            zl.AddRange(MTools.GetRandomSomeFromList(duizi3, 1));

            // Single-node rows sit centred at x 0. Four-node rows are scattered around column
            // centres at x -750, -250, 250 and 750. The y value is 4090 - i*422, so row 2 sits at
            // y 3246.
            for (int j = 0; j < mapData[i].Length; j++)
            {
                if (i % 5 == 0)
                {
                    mapData[i][j].mni.transform.DOLocalMove(
                    new Vector2(0, 4090 - i * 422),
                    0.2f);

                }
                else
                {
                    mapData[i][j].mni.transform.DOLocalMove(
                    MTools.GetBoxRandomPoint(
                    new Vector2(-750 + j * 500, 4090 - i * 422),
                    160)
                    ,
                    0.2f);

                }
                mapData[i][j].hang = i;
                mapData[i][j].lie = j;

                // preNode points toward row 0 and nextNode toward the last row; every node in row
                // 1 hangs off the boss.
                if (i == 1)
                {
                    mapData[i][j].preNode.Add(bossNode);
                    bossNode.nextNode.Add(mapData[i][j]);
                }

                else
                {
                    // The row after a shop row fans out from the single shop node to all four
                    // nodes, each linked once.
                    if (i % 5 == 1 && i > 4)
                    {

                        Debug.Log(i + "  " + mapData[i].Length + " " + mapData[i - 1].Length + " " + j);
                        mapData[i][j].preNode.Add(mapData[i - 1][0]);
                        mapData[i - 1][0].nextNode.Add(mapData[i][j]);
                    }
                    else if (i % 5 == 0 && i > 4)
                    {

                        for (int t = 0; t < 4; t++)
                        {
                            mapData[i][0].preNode.Add(mapData[i - 1][t]);
                            mapData[i - 1][t].nextNode.Add(mapData[i][0]);
                        }
                    }
                    else
                    {
                        // Ordinary rows link straight along each column, j to j.
                        mapData[i][j].preNode.Add(mapData[i - 1][j]);
                        mapData[i - 1][j].nextNode.Add(mapData[i][j]);
                    }
                }
            }

            // Extra crossing links join only two four-node rows: rows 2-4, 7-9, 12-14, 17 and 18.
            // Shop rows, the rows right after a shop and row 19 are all skipped.
            if (i != mapData.Length - 1 && i > 1)
            {
                foreach (ZuoBiao z in zl)
                {
                    if (i % 5 == 0)
                    {
                        continue;
                    }
                    if ((i % 5 == 1) && i > 4)
                    {
                        continue;
                    }
                    // For example, entry (1,2) on row 3 links row 2 column 1 to row 3 column 2, in
                    // both directions.
                    mapData[i - 1][z.x].nextNode.Add(mapData[i][z.y]);
                    mapData[i][z.y].preNode.Add(mapData[i - 1][z.x]);
                }
            }

        }

        // Lines are drawn 0.4 s later, so the 0.2 s moves have finished and localPosition holds
        // each node's final place.
        Invoke("Lianxian", 0.4f);
    }

    /// <summary>
    /// Every node in row n starts its looping pulse and becomes clickable.
    /// </summary>
    public void JihuoRow(int n)
    {
        foreach (MapNode mn in mapData[n])
        {
            mn.mni.isDaxiao = true;
        }
    }

    public void UnJihuoRow(int n)
    {
        foreach (MapNode mn in mapData[n])
        {
            mn.mni.isDaxiao = false;
        }
    }

    /// <summary>
    /// Draws one white line of width 5 under endPanel for each preNode link of rows 1 and onward.
    /// Row 0 has no preNode, so starting at 1 skips nothing.
    /// </summary>
    public void Lianxian()
    {
        for (int i = 1; i < mapData.Length; i++)
        {
            for (int j = 0; j < mapData[i].Length; j++)
            {
                Vector2 v1 = mapData[i][j].mni.transform.localPosition;
                foreach (MapNode m1 in mapData[i][j].preNode)
                {
                    Vector2 v2 = m1.mni.transform.localPosition;
                    cm.xiantiao.MakeLine(v1, v2, 5, new Color(1, 1, 1), endPanel.transform);
                }
            }
        }
    }

    /// <summary>
    /// Removes the lines under cm.mapPanel.transform, destroys the UI of each node (row 0 holds
    /// only one), then sets mapData to null. createMap assigns a fresh array right after calling
    /// this.
    /// </summary>
    public void ClearMap()
    {
        Debug.Log("清除地图");
        cm.xiantiao.ClearByTransform(cm.mapPanel.transform);
        if (mapData.Length >= 1)
        {
            mapData[0][0].Bekill();
        }

        for (int i = 1; i < mapData.Length; i++)
        {
            for (int j = 0; j < mapData[i].Length; j++)
            {
                mapData[i][j].Bekill();
            }
        }
        if (mapData != null)
        {
            mapData = null;
        }
    }
}
