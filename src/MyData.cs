/*
 * Holds the player's life, maximum life and gold for the current run, and pushes each change to
 * the UI: gold goes to the jinbi text and life goes to the MyXuetiao bar. BeHit scales incoming
 * damage by attacker and player states, shows the number, and lets the player's "盾" absorb the
 * damage before life drops. RealBeHit skips states and shield. The nowLife setter clamps to the
 * maximum and ends the run when life first falls to zero or below. cm and myXuetiao must be set
 * before any setter runs.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class MyData{

    public MyXuetiao myXuetiao;

    public CardManager cm;

    //本局数据
    public int _maxLife = 20;
    public int _nowLife = 20;
    public int _gold = 0;

    public int gold {
        set {
            _gold = value;
            cm.jinbiUI.jinbiNumber.text = "" + value;
        }
        get {
            return _gold;
        }
    }

    //受到伤害
    public void BeHit(int damage,Character c) {
        Character c1 = cm.myCharacter;
        //是否虚弱
        float xs = 1f;
        if (c.stateList.GetStateByName("虚弱") > 0) {
            xs = 0.5f;
        }

        float pc = 1f;
        if (c1.stateList.GetStateByName("脆弱") > 0)
        {
            pc = 1.8f;
        }

        // Example: damage 6, attacker "力量" 2 with "虚弱", player with "脆弱": (6 + 2) × 0.5 × 1.8 =
        // 7.2, rounded to 7.
        damage = (int)Mathf.Round((damage + c.stateList.GetStateByName("力量")) * xs * pc);

        //显示伤害数值
        Shanghai.CloneSelf(damage, new Vector2(c1.transform.position.x,c1.transform.position.y + 5));

        int s = c1.stateList.GetStateByName("盾");
        // With "盾" at 5, a hit of 7 empties the shield and takes 2 life, while a hit of 3 leaves
        // the shield at 2 and life untouched. An equal hit empties the shield and takes 0 life.
        if (damage >= s) {
            cm.myCharacter.PlaySound("Music/behit");
            c1.stateList.SetState("盾", 0);
            
            nowLife -= damage - s;

        } else {
            cm.myCharacter.PlaySound("Music/ShieldMetalSmallHit");
            c1.stateList.SetState("盾", s - damage);
        }
    }
    

    /// <summary>
    /// Applies damage straight to life, with no state scaling and no shield.
    /// </summary>
    public void RealBeHit(int damage) {
        Character c1 = cm.myCharacter;
        Shanghai.CloneSelf(damage, new Vector2(c1.transform.position.x, c1.transform.position.y + 5));
        nowLife -= damage;
    }

    //最大生命
    public int maxLife {
        get {
            return _maxLife;
        }
        set {
            _maxLife = value;
            myXuetiao.setXueLiang(_nowLife, _maxLife);

        }
    }

    //当前生命
    public int nowLife {
        get {
            return _nowLife;
        }
        set {
            if (value > _maxLife) {
                value = _maxLife;
            }

            // Checking _nowLife > 0 means the game-over steps run only on the change from alive to
            // dead; later hits at zero only redraw the bar.
            if (value <= 0 && _nowLife > 0) {
                Debug.Log("now life " + value);
                //游戏结束
                cm.doSomethingPanel.Hide();
                cm.gameOverPanel.Show();
                // As at a victory, the fight is over and no unit takes another turn.
                cm.fighting = false;
                cm.roleTurn = null;
                //经验结算
                cm.gameOverPanel.jingyan.text = "经验:" + cm.commonNowExp + "+" + cm.thistimeExp + "/" + cm.commonExp;


                // The gain is added after the label text is built, so the label shows the old
                // value and the gain separately.
                cm.commonNowExp += cm.thistimeExp;
            }
            _nowLife = value;
            myXuetiao.setXueLiang(_nowLife, _maxLife);
        }
    }
}
