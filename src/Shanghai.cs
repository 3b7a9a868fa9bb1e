/*
 * Shows floating damage numbers and short text in screen space. Awake records the first instance
 * as the template proOne and its CardManager as scm. CloneSelf and ShowInfo copy that template,
 * set the text and start position, and parent the copy to the ShanghaiContainer. Each frame a
 * started copy moves while BeBig grows it in timed steps until it destroys itself. The template
 * itself stays still, because only ShowNumber and ShowString clear isPro.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Shanghai : MonoBehaviour
{

    /// <summary>
    /// Minimum number of seconds between two growth steps in BeBig.
    /// </summary>
    public static float timeJiange = 0.025f;

    public float beginTime = 0;

    /// <summary>
    /// Starts at 0.5 and grows in BeBig; it also decides when the object is destroyed.
    /// </summary>
    float scale = 0.5f;

    //显示数值
    public int number;

    public Vector2 initP;

    Vector2 tp = new Vector2(0, 0);

    public static float speed = 3;

    public float d2x;

    public float speedXishuY = 1;

    public float speedXishuX = 1;

    /// <summary>
    /// While true, Update does nothing; it stays true on the template so the template neither moves
    /// nor is destroyed.
    /// </summary>
    bool isPro = true;

    public static Shanghai proOne = null;

    public CardManager cm;


    /// <summary>
    /// A static copy of the first CardManager seen, so the static CloneSelf and ShowInfo can find
    /// the container.
    /// </summary>
    public static CardManager scm;

    public void ShowNumber(int number,Vector2 v2) {
        GetComponent<Text>().text = number.ToString();
        // Random.Range with ints excludes the upper bound, so the horizontal offset is -5 to 4
        // times 0.2, that is -1.0 to 0.8 world units, and the text starts 8 units above v2.
        transform.position = Camera.main.WorldToScreenPoint(new Vector2(v2.x +  Random.Range(-5, 5) * 0.2f, v2.y + 8));

        initP = v2;

        tp = MTools.GetBoxRandomPoint(transform.position, 30);

        isPro = false;
    }

    public void ShowString(string str, Vector2 v2,Color color) {
        GetComponent<Text>().text = str;
        GetComponent<Text>().color = color;
        transform.position = Camera.main.WorldToScreenPoint(new Vector2(v2.x,  + v2.y + 8));

        initP = v2;

        tp = MTools.GetBoxRandomPoint(transform.position, 30);

        isPro = false;

        

        // The int Range gives only -1 or 0, so text drifts left by 0.5 or rises straight up;
        // numbers from ShowNumber keep the d2x copied from the template.
        d2x = Random.Range(-1, 1) * 0.5f;
    }

    public void Awake()
    {
        if (proOne == null) {
            proOne = this;
        }

        if (scm == null) {
            scm = cm;
        }
        speedXishuY = 1;
        speedXishuY = 1;
    }

    /// <summary>
    /// Needs a template registered by Awake before the first call.
    /// </summary>
    public static Shanghai CloneSelf(int number, Vector2 v)
    {
        Shanghai obj = Instantiate(proOne);
        obj.ShowNumber(number, v);
        if (scm != null)
        {
            obj.transform.SetParent(scm.ShanghaiContainer.transform);
        }
        return obj;
    }

    public static Shanghai ShowInfo(string str, Vector2 v,Color color) {
        Shanghai obj = Instantiate(proOne);
        obj.ShowString(str, v,color);
        if (scm != null) {
            obj.transform.SetParent(scm.ShanghaiContainer.transform);
        }
        return obj;
    }

    //开始放大
    public void BeBig()
    {
       

        // Scale goes 0.5, 0.74, 0.98, 1.22 in the first steps, then grows by 0.005 a step, so
        // about 26 more steps are needed to reach 1.35.
        if (scale < 1.5 && Time.time > beginTime)
        {
            GetComponent<Text>().transform.localScale = new Vector2(scale, scale);
            beginTime = Time.time + timeJiange;

            if (scale < 1.2f)
            {
                scale += 0.24f;
            }
            else {
                scale += 0.005f;
            }

            
        }

        // This check runs every frame, apart from the step timer, so the object is destroyed as
        // soon as the scale reaches 1.35.
        if (scale >= 1.35)
        {
            Destroy(this.gameObject);
        }

    }

    //开始四处移动
    public void RandomMove(Vector2 v2)
    {
        Vector2 v22 = new Vector2(d2x, 3);
        // Horizontal speed is divided by a growing speedXishuX, so drift slows down. Vertical
        // speed is multiplied by a shrinking speedXishuY, which turns negative after about 37
        // frames, so the rise reverses.
        transform.position = new Vector2(transform.position.x + v22.x * speed / speedXishuX, transform.position.y + v22.y * speed * speedXishuY);

        // These factors change once per frame rather than per second, so the path depends on the
        // frame rate.
        speedXishuY -= 0.027f;
        speedXishuX += 0.07f;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isPro) {
            RandomMove(tp);

            BeBig();
        }
    }
}
