/*
 * Setting chudu stores an angle and rotates the object to that many degrees about its local Z axis
 * through a zero-duration tween; NaN becomes 0.
 */
using UnityEngine;
using DG.Tweening;

public class ZhishitiaoItem : MonoBehaviour
{
    public float _chudu;
    
    public float chudu
    {
        get
        {
            return _chudu;
        }
        set
        {
            if (float.IsNaN(value))
            {
                value = 0f;
            }
            transform.DOLocalRotate(new Vector3(0, 0, value), 0f);
            _chudu = value;
        }

    }

   
}
