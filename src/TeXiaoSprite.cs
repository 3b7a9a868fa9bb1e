/*
 * Effect sprite that fires an Animator trigger at a position and then destroys itself. The first
 * BeGinShow sets a deadline that Update checks every frame. The second tweens between points and
 * destroys from its sequence, never setting mActive. Awake makes the first instance with a cm into
 * cm.teXiaoSprite.
 */
using UnityEngine;
using DG.Tweening;

public class TeXiaoSprite : MonoBehaviour
{
    public string teXiaoName;
    public Animator ani;
    public CardManager cm;
    public float insTime = 0.05f;

    public float desTime = 0f;

    public bool mActive=false;
    public void Awake()
    {
        if (cm != null)
        {
            if (cm.teXiaoSprite == null)
            {
                cm.teXiaoSprite = this;
            }
        }
        // Overrides any Inspector value; both BeGinShow overloads use their own insTime parameter.
        insTime=0.22f;
    }

    public void BeGinShow(string name,Vector2 p,float insTime){
             mActive=true;
             transform.position=p;
             if (mActive)
            {
                ani = GetComponent<Animator>();
                // For example, a call at Time.time 3.0 with insTime 0.5 destroys the object on the
                // first frame after 3.5.
                desTime = Time.time + insTime;
                ani.SetTrigger(name);               
            }
    }

    // Update is called once per frame
    public void Update()
    {
           
            if (mActive && Time.time > desTime)
            {
                BeKill();
            }
    }

    public void BeKill()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// tc runs after the move and the 0.1 s fade, then this object is destroyed.
    /// </summary>
    public void BeGinShow(string name,Vector2 p1,Vector2 p2,float insTime,string weij,TweenCallback tc){
             transform.position=p1;
            ani = GetComponent<Animator>();
            ani.SetTrigger(name);
            var move= transform.DOMove( p2,insTime);
            var remove=GetComponent<SpriteRenderer>().DOFade(0f,0.1f);
            var  sq=DOTween.Sequence();
            sq.OnComplete(()=>{ tc?.Invoke(); BeKill(); });
            sq.Append(move);
            sq.Append(remove);
        
    }
}
