/*
 * Writes a string to the attached Text and, when daXiao is set and the string changes, punches the
 * object's scale for 0.34 seconds, then Huanyuan tweens the scale back to 1 over 0.2 seconds.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class CommonNumber : MonoBehaviour
{

    public string _text;
    public Vector2 v;//每次发作之后恢复原来状态的变化后，与原来状态的大小

    public bool daXiao;//是那种心跳类型

    // Start is called before the first frame update
    public void Start()
    {
        v = new Vector2(1, 1);//保存父节点原来的大小
    }

    public string text
    {
        get
        {

            return _text;
        }
        set
        {

            if (!value.Equals(_text))//判断传入的值是否与原来的值equal,如果否
            {
                if (daXiao)
                {
                    //心动动画
                    transform.DOPunchScale(new Vector2(1, 1), 0.34f).OnComplete(Huanyuan);
                }
            }
            // The Text and _text are written on every set, even when the value is equal and no
            // animation runs.
            gameObject.GetComponent<Text>().text = value;
            _text = value;
        }
    }

    public void Huanyuan()
    {
        this.transform.DOScale(new Vector2(1, 1), 0.2f);
    }

}
