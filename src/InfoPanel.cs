/*
 * Places one shared text panel beside a hovered item. Awake stores the instance in a static field
 * that ShowInfo and HidePanel use. ShowInfo sets the text, converts world positions to screen
 * space unless spriteType is "ui", and moves the panel to the opposite half of the screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 信息面板
/// </summary>
public class InfoPanel : MonoBehaviour
{

    public static InfoPanel infoPanel;

    public InfoPanelText infoPanelText;

    public void Awake()
    {
        infoPanel = this;
    }



    //显示信息
    public static void ShowInfo(string info,Vector2 v2,string spriteType) {
        if (infoPanel)
        {
            infoPanel.infoPanelText.GetComponent<Text>().text = info;
        }

        Vector2 spriteInfo;
        if (spriteType.Equals("ui")) {
            spriteInfo = v2;
        } else {
            spriteInfo = Camera.main.WorldToScreenPoint(v2);
        }
        

        //怪物放左边,内容放右边
        if (spriteInfo.x < Screen.width/2)
        {
            // With a 1920-wide screen, a point at x 300 is left of 960, so the panel goes to 960 +
            // 480 = 1440; a point at x 1200 sends it to 480.
            spriteInfo.x = Screen.width / 2 + Screen.width / 4;
        }
        else {
            spriteInfo.x = Screen.width / 2 - Screen.width / 4;
        }

        // The panel is always centred vertically, whatever the height of the item.
        spriteInfo.y = Screen.height / 2;

        infoPanel.transform.position = spriteInfo;

    }

    //隐藏面板
    public static void HidePanel() {
        if (infoPanel) {
            // Hiding moves the panel to y 1500 rather than deactivating it, so ShowInfo only has
            // to move it back.
            infoPanel.transform.position = new Vector2(0, 1500);
        }
    }

}
