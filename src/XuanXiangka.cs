/*
 * Card button filled from a XuanXiangKaData: loads the sprite from Resources, sets the name and
 * info texts, and copies kaFun into buttonFun; setting beUse to false moves it to desPosition.
 */
using UnityEngine.UI;
using UnityEngine;

public class XuanXiangKa : BaseButton
{
    public Image kaImage;
    public Text kaText;
    public Text kaName;

    public bool _beUse;
    public bool beUse
    {
        get
        {
            return _beUse;
        }
        set
        {
            // Only false triggers the move, to desPosition, which defaults to (0, 1500); setting
            // true just stores the flag.
            if(value == false)
            {
                SetPosition(desPosition);
            }
            _beUse = value;
        }
    }
    public Vector2 desPosition = new Vector2(0,1500);



    public void SetImage(string res)
    {
        // Resources.Load returns null for a missing path, and the as cast yields null for a
        // non-sprite asset, leaving the sprite empty.
        kaImage.GetComponent<Image>().sprite = Resources.Load(res, typeof(Sprite)) as Sprite;
    }

    public void SetKaText(string text)
    {
        kaText.GetComponent<Text>().text = text;
    }

    public void SetKaName(string text)
    {
        kaName.GetComponent<Text>().text = text;
    }

    public void SetData(XuanXiangKaData data)
    {
        SetImage(data.kaRes);
        SetKaName(data.kaName);
        SetKaText(data.kaInfo);
        buttonFun = data.kaFun;
    }
}
