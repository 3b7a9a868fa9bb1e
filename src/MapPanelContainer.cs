/*
 * Shows the map container and scrolls cm.mapPanel to the row of the first node in cm.nextNodeList.
 * y is that row's layout height, 4090 - row*422, and the panel moves to -y; row 18, for example,
 * gives a position of (0, 3506).
 */
using UnityEngine;

public class MapPanelContainer : MyCommonObject
{
    public void Show()
    {
        base.Show();

        float y = 0;
        if (cm.nextNodeList == null)
        {
            // With no next nodes, Length+2 rows gives y = 4090 - 22*422 = -5194, past row 19's
            // -3928.
            y = 4090 - (MapPanel.mapData.Length + 2) * 422;
        }
        else
        {
            if (cm.nextNodeList.ToArray().Length == 0)
            {
                y = 4090 - (MapPanel.mapData.Length + 2) * 422;
            }
            else
            {
                int i = cm.nextNodeList.ToArray()[0].hang;
                if (i != 0)
                {
                    y = 4090 - i * 422;
                }
                else
                {
                    y = 4090;
                }
            }
        }
        cm.mapPanel.SetPosition(new Vector2(0, y * -1));

    }
}
