/*
 * Draws straight lines as copies of this template image. Each copy is placed at p1, stretched to
 * the p1 to p2 distance and rotated to its angle. The copies are kept in list so ClearByTransform
 * can destroy them together.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CommonLine : MyCommonObject
{
    public Transform context;
    public List<CommonLine> list;

    public CommonLine MakeLine(Vector2 p1,Vector2 p2,float weight,Color color,Transform parent)
    {
        // Called on the template, so each copy is added to the template's list.
        CommonLine myLine = Instantiate(this);
        list.Add(myLine);
        context = parent;
        cm.AddCardChild(myLine, parent);
        myLine.transform.localPosition = p1;
        //中间连线
        myLine.GetComponent<Image>().color = color;
        //根据两点求距离
        float magnitude = MTools.GetDistance(p1, p2);
        // Points 300 apart with weight 4 give a scale of (3, 0.04).
        myLine.transform.localScale = new Vector2(magnitude / 100, weight/100);//中间这根线其实是一个长方形，Scale为100坐标点间距为我们需要的距离
        myLine.GetComponent<Image>().color = color;
        //根据两点求角度
        var ang = MTools.AngleOfLine(p1, p2);

        myLine.transform.Rotate(new Vector3(0, 0, ang));
        
        return myLine;
    }

    public void BeKill()
    {
        Object.Destroy(gameObject);
    }

    /// <summary>
    /// Destroys every tracked line whatever parent is passed.
    /// </summary>
    public void ClearByTransform(Transform parent)
    {
        foreach (var line in list)
        {
            line.BeKill();
        }
        list.Clear();
    }
}
