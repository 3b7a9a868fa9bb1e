/*
 * Starts a turn 0.2 seconds after MyhuiheFunInvoke: shows spq, calls AllUse, shuffles choupaiList,
 * calls Choupai with shoupaishu, then sets roleTurn.
 */
using UnityEngine;

public class DangBan : MyCommonObject
{
    public void MyhuiheFun()
    {
        cm.spq.gameObject.SetActive(true);
        cm.AllUse();
        cm.ShuffleList(cm.choupaiList);
        cm.Choupai(cm.shoupaishu);
        // characterList takes priority; if both lists are empty, roleTurn keeps its previous
        // value.
        if (cm.characterList.ToArray().Length != 0)
        {
            cm.roleTurn = cm.characterList.ToArray()[0];
        }
        else if (cm.myCharacterList.ToArray().Length != 0)
        {
            cm.roleTurn = cm.myCharacterList.ToArray()[0];
        }
    }



    public void MyhuiheFunInvoke()
    {
        Invoke("MyhuiheFun", 0.2f);
    }
}
