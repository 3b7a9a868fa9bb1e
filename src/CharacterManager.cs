/*
 * Runs one combatant's scripted turns. Each turn, ActByTurn reads the action name at turnNumber in
 * list, runs the public method of that name by reflection through ActByName and RunFun, and then
 * moves turnNumber on, obeying "asBefore" and "goTo" markers. Action methods choose targets from
 * the shared CardManager's two lists according to c.teamN, then apply damage, 盾/格挡/力量 states,
 * heals, summons or new cards. Most of them finish by setting c's sprite to c.qidaores and calling
 * c.CommonJieshu. The damage property and GoTo also refresh the intent shown through
 * c.stateList.SetYuBei.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CharacterManager
{
    /// <summary>
    /// Static, so every manager shares it; only the first constructor call assigns it, and
    /// cardManager arguments passed to later calls are ignored.
    /// </summary>
    public static CardManager cm;
    public Character c;
    /// <summary>
    /// Set by ActByTurn to the action found at the new turnNumber, after the current action has
    /// already run.
    /// </summary>
    public string nowAct;
    /// <summary>
    /// Read only by Attack's direct-hit branch: "houfang" hits the last target, "poolone" the
    /// lowest nowLife, "randomone" a random one, and null or any other value the first.
    /// </summary>
    public string attackWay;
    /// <summary>
    /// Backing field of damage; assigning the field directly skips the intent refresh that the
    /// property setter performs.
    /// </summary>
    public int _damage = 5;
    /// <summary>
    /// Cyclic script of action names, indexed by turnNumber modulo its length; entries must name
    /// public methods of this class that RunFun can invoke with a single string argument.
    /// </summary>
    public string[] list = new string[] { "Default", "UpLiLiang", "Defense" };
    public int turnNumber = 0;
    /// <summary>
    /// Becomes true in ActByName once c.daojishi equals 1; nothing in this class sets it back to
    /// false.
    /// </summary>
    public bool isJiesuan = false;

    /// <summary>
    /// Sets the static cm only when it is still null, so the first manager created decides the
    /// CardManager for all of them.
    /// </summary>
    public CharacterManager(CardManager cardManager, Character c)
    {
        if (cm == null)
        {
            cm = cardManager;
        }
        this.c = c;
        this.turnNumber = 0;
    }
    /// <summary>
    /// Chains to the two-argument constructor first, so c and cm exist before the damage setter
    /// touches them; list is assigned before damage so that the setter's getNowAct reads the new
    /// script.
    /// </summary>
    public CharacterManager(CardManager cardManager, Character c, string[] list, int damage) : this(cardManager, c)
    {
        this.list = list;
        this.damage = damage;
    }
    /// <summary>
    /// The setter republishes the intent for the current action with damage plus 力量 ×
    /// cm.liliangxishu. For example, _damage 5, 力量 2 and liliangxishu 1 show 7.
    /// </summary>
    public int damage
    {
        get { return _damage; }

        set { _damage = value; c.stateList.SetYuBei(getNowAct(), (_damage + c.stateList.GetStateByName("力量") * cm.liliangxishu), c.atimesN); }
    }
    /// <summary>
    /// Runs the current slot's action with an empty shiji, then advances. The marker checks look at
    /// the slot just reached: with list {"Attack","asBefore"}, turnNumber goes 0 → 1, finds
    /// "asBefore" and drops back to 0, so Attack repeats.
    /// </summary>
    public void ActByTurn()
    {
        ActByName(getNowAct(), "");
        nowAct = getNowAct();
        // With randombuchang set, Random.Range(1, 3) over ints steps 1 or 2 slots, so a slot can
        // be skipped.
        if (c.randombuchang)
        {
            turnNumber += UnityEngine.Random.Range(1, 3);
        }
        else
        {
            turnNumber++;
        }
        if (getNowAct().Equals("asBefore"))
        {
            turnNumber -= 1;
        }
        else if (getNowAct().Contains("goTo"))
        {
            string now = getNowAct().Substring(4);
            turnNumber = int.Parse(now);
        }
        // Clears the displayed intent after the action and the step.
        c.stateList.SetYuBei("", 0, 0);

    }
    /// <summary>
    /// Modulo wraps the counter around the script, so turnNumber can keep growing without going out
    /// of range.
    /// </summary>
    public string getNowAct()
    {
        return list[turnNumber % list.Length];
    }
    public string getPreAct()
    {
        return list[(turnNumber - 1) % list.Length];
    }
    /// <summary>
    /// Returns the predicted hit for an "Attack" slot and 0 for anything else. Example: damage 5,
    /// 力量 2, liliangxishu 1, 虚弱 on c (×0.5) and 脆弱 on cm.myCharacter (×1.8) gives 7 × 0.5 × 1.8 =
    /// 6.3, which rounds to 6.
    /// </summary>
    public int GetNowActNumber()
    {
        if (list[turnNumber % list.Length].Equals("Attack"))
        {
            float b = 1.0f;
            if (c.stateList.GetStateByName("虚弱") > 0)
            {
                b = 0.5f;
            }
            float f2 = 1.0f;
            if (cm.myCharacter.stateList.GetStateByName("脆弱") > 0)
            {
                f2 = 1.8f;
            }
            return (int)Mathf.Round((damage + c.stateList.GetStateByName("力量") * cm.liliangxishu) * b * f2);
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Handles the optional camera effect and the daojishi check, then dispatches to the action
    /// method named actName with shiji as its only argument; cishu is not used.
    /// </summary>
    public void ActByName(string actName, string shiji, int cishu = 0)
    {
        if (cm.jingtoutexiao)
        {
            if (actName.Equals("Attack"))
            {
                // The zoom grows with attack count: atimesN 4 gives dis 1, so both scale and focus
                // use 1.6; atimesN 1 gives 0.6, the same as non-attacks.
                float dis = (c.atimesN - 1) / 3.0f;
                c.Bianda(0.6f + dis);
                cm.CameraFocusOn(c, 0.6f + dis, 15);

            }
            else
            {
                c.Bianda(0.6f);
                cm.CameraFocusOn(c, 0.6f, -3); ;
            }
        }
        if (c.daojishi == 1 && !isJiesuan)
        {
            isJiesuan = true;
        }
        RunFun(actName, new object[] { shiji });
    }

    /// <summary>
    /// GetMethod finds public methods by name, static ones included; args must match that method's
    /// parameters, so script entries map to one-string methods. Any return value, such as Fuzhi's,
    /// is discarded.
    /// </summary>
    public void RunFun(string funName, object[] args)
    {
        MethodInfo mInfo = this.GetType().GetMethod(funName);
        mInfo.Invoke(this, args);
    }
    /// <summary>
    /// A shiji of "Attack" resolves the hit at once; any other value, including the "" that
    /// ActByTurn passes, starts the move tween whose completion calls c.Attack.
    /// </summary>
    public void Attack(string shiji)
    {
        if (shiji.Equals("Attack"))
        {
            //这是传统的普攻
            List<Character> tarList;
            // teamN 0 attacks myCharacterList; every other team attacks characterList.
            if (c.teamN == 0)
            {
                tarList = cm.myCharacterList;
            }
            else
            {
                tarList = cm.characterList;
            }

            if (tarList.ToArray().Length > 0)
            {

                Character tar = null;
                if (attackWay != null && attackWay.Equals("houfang"))
                {
                    tar = tarList.ToArray()[tarList.ToArray().Length - 1];
                }
                else if (attackWay != null && attackWay.Equals("poolone"))
                {
                    tar = getPoolOne(tarList);
                }
                else if (attackWay != null && attackWay.Equals("randomone"))
                {
                    tar = getRandomOne(tarList);
                }
                else
                {
                    tar = tarList.ToArray()[0];
                }
                // Passes the raw damage field; the 力量, 虚弱 and 脆弱 factors shown by GetNowActNumber
                // are not applied at this call.
                tar.BeHit(damage, c, 0, c.shanghaixishu);
            }
            else
            {
                if (c.teamN == 0)
                {
                    // Striking an empty myCharacterList costs cm.md one life instead of damage.
                    cm.md.nowLife -= 1;
                }
                else
                {
                    // A team other than 0 with no targets just returns, without the sprite reset
                    // or CommonJieshu.
                    return;
                }
            }
        }
        else
        {
            List<Character> list;
            //踢的普攻
            if (c.teamN == 0)
            {
                list = cm.myCharacterList;
            }
            else
            {
                list = cm.characterList;
            }
            c.tPosition = c.aPosition;
            int atimesNExtare = 0;
            // Each action uses up one 嗜血 stack and adds 1 to 3 extra attacks, since
            // Random.Range(1, 4) over ints excludes 4; stacks can come from ForShixueshu1.
            int loveBlood = c.stateList.GetStateByName("嗜血");
            if (loveBlood > 0)
            {
                loveBlood--;
                atimesNExtare = UnityEngine.Random.Range(1, 4);
                c.stateList.SetState("嗜血", loveBlood);

            }
            // Total attacks for this action: for example, atimesN 2 plus an extra 3 gives atimes
            // 5.
            c.atimes = c.atimesN + atimesNExtare;

            Tweener tw1 = c.transform.DOMove(c.aPosition, 0.3f, false);
            tw1.OnComplete(c.Attack);
            // Assigned right after the tween starts; the 0.3 s tween completes later, so the value
            // is in place before c.Attack runs.
            c.complishFun = "Attack";

        }

    }
    public void hehe()
    {

    }
    /// <summary>
    /// Adds the caster's defense to its own 盾 stack, then ends the action the way most action
    /// methods here do.
    /// </summary>
    public void Defense(string shiji)
    {
        int nowd = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowd + c.defense);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Summons "ziquan" next to c on c's own side, as long as that side has fewer than 12 members.
    /// </summary>
    public void ZhaohuanZiquan(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = null;
            newC = cm.MakeOurRole("ziquan", list.IndexOf(c), 0);
            // With chengzaishangxian 0 the continue never fires, so all three of the first
            // zhuangbeiListKuang frames are hidden; the list must hold at least three entries.
            newC.chengzaishangxian = 0;
            GameObject[] zhuangbei = newC.stateList.zhuangbeiListKuang.ToArray();
            for (int i = 0; i < 3; i++)
            {
                if (i < newC.chengzaishangxian)
                {
                    continue;
                }
                zhuangbei[i].gameObject.SetActive(false);
            }
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Creates two "Nianye" cards in cm.choupaiList under cm.cpq, each starting at (-932, -440) and
    /// moving to the position MTools.GetPostionList returns for it.
    /// </summary>
    public void NianyeshifangLevel1(string shiji)
    {
        int n = 2;
        Vector2[] cards_position = MTools.GetPostionList(new Vector2(0, 0), 220, n);
        for (int i = 0; i < n; i++)
        {
            cm.CreateCard("Nianye", cm.cpq.transform, cm.choupaiList, true, new Vector2(-932, -440), cards_position[i]);

        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Picks a random member of the opposing side and gives it a 力量 entry with the arguments -3, 3,
    /// 0; the chosen list must not be empty, because getRandomOne indexes element 0 of an empty
    /// array.
    /// </summary>
    public void RuohuaLiliangLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.myCharacterList;
        }
        else
        {
            list = cm.characterList;
        }
        Character tar = getRandomOne(list);
        GetLiliang(tar, -3, 3, 0);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }

    public void FashuLiuxingpao(string shiji)
    {
        int n = 1;
        Vector2[] cards_position = MTools.GetPostionList(new Vector2(0, 0), 220, n);
        for (int i = 0; i < n; i++)
        {
            cm.CreateCard("Liuxingpao", cm.cpq.transform, cm.choupaiList, true, new Vector2(-932, -440), cards_position[i]);
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }

    /// <summary>
    /// Static form of the card creation above, for any card name and count; t 0 creates nothing.
    /// </summary>
    public static void Fangpai(int t, string cardName)
    {
        Vector2[] cards_position = MTools.GetPostionList(new Vector2(0, 0), 220, t);
        for (int i = 0; i < t; i++)
        {
            cm.CreateCard(cardName, cm.cpq.transform, cm.choupaiList, true, new Vector2(-932, -440), cards_position[i]);
        }
    }
    /// <summary>
    /// Same as level 1, but with four "Nianye" cards laid out by the position list for n = 4.
    /// </summary>
    public void NianyeshifangLevel2(string shiji)
    {
        int n = 4;
        Vector2[] cards_position = MTools.GetPostionList(new Vector2(0, 0), 220, n);
        for (int i = 0; i < n; i++)
        {
            cm.CreateCard("Nianye", cm.cpq.transform, cm.choupaiList, true, new Vector2(-932, -440), cards_position[i]);

        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Passes its turn with no state change and no sprite swap, and calls CommonJieshu with zeros.
    /// </summary>
    public void Wu(string shiji)
    {
        c.CommonJieshu(0, 0);
    }
    /// <summary>
    /// Gives c.defense as 盾 to the first member of c's own side; list[0] needs that side to be
    /// non-empty.
    /// </summary>
    public void WuzhuangFirst(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        Character tar = list[0];

        int nowd = tar.stateList.GetStateByName("盾");
        tar.stateList.SetState("盾", nowd + c.defense);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Heals the ally missing the most life by Round(power × 2): power 7 heals 14. No cap against
    /// maxLife is applied here.
    /// </summary>
    public void HuifuShoushangLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        int zhi = (int)(Mathf.Round(c.power * 2));
        Character tar = getShoushangOne(list);
        tar.nowLife += zhi;
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Every ally gains Round(power × 1.2): power 7 gives 8.4, which rounds to 8.
    /// </summary>
    public void HuifusLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        int zhi = (int)(Mathf.Round(c.power * 1.2f));
        foreach (Character tar in list)
        {
            tar.nowLife += zhi;
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Adds (int)(power × 0.3) 毒 to each opponent. The cast truncates, so power 7 adds 2 and any
    /// power below 4 adds 0.
    /// </summary>
    public void Dus(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.myCharacterList;
        }
        else
        {
            list = cm.characterList;
        }
        foreach (Character tar in list)
        {
            int nowd = tar.stateList.GetStateByName("毒");
            tar.stateList.SetState("毒", (int)(c.power * 0.3f) + nowd);
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// The front member of c's own side gets a 力量 entry worth c.power with duration argument -1; an
    /// empty side skips this and still ends the action.
    /// </summary>
    public void ForFirstLiliang(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length > 0)
        {
            Character tar = list[0];
            // The three phase names handed to StateDataItem; every 力量 entry in this class uses the
            // same set.
            string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
            tar.stateDataList.Add(new StateDataItem("力量", c.power, -1, 0, tar, baowei));
            tar.stateList.RendList(tar, "roleTurn");
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Grants c itself a 2-point 力量 entry; the side list computed first does not affect the result.
    /// </summary>
    public void TouquLiliangLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.myCharacterList;
        }
        else
        {
            list = cm.characterList;
        }

        string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
        c.stateDataList.Add(new StateDataItem("力量", 2, -1, 0, c, baowei));
        c.stateList.RendList(c, "roleTurn");

        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Every member of c's own side gets its own 2-point 力量 entry and has its state list
    /// re-rendered.
    /// </summary>
    public void ForLiliangsLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
        foreach (Character tar in list)
        {
            tar.stateDataList.Add(new StateDataItem("力量", 2, -1, 0, tar, baowei));
            tar.stateList.RendList(tar, "roleTurn");
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Self 力量 worth c.power, created through GetLiliang with 5 and 0 as the remaining arguments.
    /// </summary>
    public void ForLiliangSelf3Huihe(string shiji)
    {
        GetLiliang(c, c.power, 5, 0);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Rerolls the attack count to 2, 3 or 4, since the int upper bound 5 is excluded, then adds
    /// the caster's defense as 盾.
    /// </summary>
    public void ForBuchong(string shiji)
    {
        c.atimesN = UnityEngine.Random.Range(2, 5);
        GetDun(c);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Raises the Character's own damage and maxLife fields by cm.killNumber; this manager's damage
    /// property is left unchanged.
    /// </summary>
    public void ForHuihun(string shiji)
    {
        Debug.Log(cm.killNumber);
        c.damage += (cm.killNumber);
        c.maxLife += cm.killNumber;
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Sets the script position on c.characterManager and immediately republishes the intent, so
    /// the display matches the slot jumped to.
    /// </summary>
    public void GoTo(int turnNumber)
    {
        if (turnNumber < 0)
        {
            c.characterManager.turnNumber -= turnNumber;
        }
        else
        {
            c.characterManager.turnNumber = turnNumber;
        }
        c.stateList.SetYuBei(c.characterManager.getNowAct(), c.characterManager.GetNowActNumber(), c.atimesN);
    }
    /// <summary>
    /// Marks c with zhuangtai1 "有盾", then gives the lowest-life ally Round(defense × 3) 盾: defense
    /// 4 gives 12.
    /// </summary>
    public void ForWuzhuangAndDefaultTo1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        c.zhuangtai1 = "有盾";
        // Jumps the script to slot 0 and refreshes the intent before granting the shield; the
        // step that follows every action then lands on slot 1.
        GoTo(0);
        Character tar = getPoolOne(list);
        int dun = (int)(Mathf.Round(c.defense * 3));
        int nowd = tar.stateList.GetStateByName("盾");
        tar.stateList.SetState("盾", nowd + dun);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Shields the lowest-nowLife ally with Round(power × 0.7): power 7 gives 4.9, which rounds to
    /// 5.
    /// </summary>
    public void ForWuzhuang(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        Character tar = getPoolOne(list);
        int dun = (int)(Mathf.Round(c.power * 0.7f));
        int nowd = tar.stateList.GetStateByName("盾");
        tar.stateList.SetState("盾", nowd + dun);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Self 盾 from c.defense plus a 力量 entry with the arguments 1, 1, 0.
    /// </summary>
    public void ForWuzhuangSelf(string shiji)
    {
        GetDun(c);
        GetLiliang(c, 1, 1, 0);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    public void ForGedangSelf(string shiji)
    {
        GetGedang(c);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Shields the members directly before and after c in its own list; a missing neighbour at
    /// either end is skipped.
    /// </summary>
    public void ForWuzhuangFrontAndEnd(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        int index = list.IndexOf(c);
        Character front = null;
        Character end = null;

        if (index > 0)
        {
            front = list.ToArray()[index - 1];
        }

        if (list.ToArray().Length - 1 > index)
        {
            end = list.ToArray()[index + 1];
        }
        if (front != null)
        {
            GetDun(front);
        }

        if (end != null)
        {
            GetDun(end);
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Pushes the opposing front member to the back with BaseCard.ToPosition, lowers its 力量, then
    /// hits it for Floor(maxLife × 0.4 + 盾 × 0.2 + 11): maxLife 50 and 盾 10 give 20 + 2 + 11 = 33.
    /// </summary>
    public void Jitui(string shiji)
    {
        List<Character> list = null;
        if (c.teamN != 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        // With no targets, cm.md loses one life instead, and the action still ends normally.
        if (list.ToArray().Length == 0)
        {
            cm.md.nowLife -= 1;
            c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
            c.CommonJieshu(0.6f, 0.7f);
            return;
        }
        Character tar = list.ToArray()[0];
        BaseCard.ToPosition(tar, list.ToArray().Length - 1);
        GetLiliang(tar, -4, 2, 2);
        tar.BeHit((int)Mathf.Floor(tar.maxLife * 0.4f + tar.stateList.GetStateByName("盾") * 0.2f + 11), c, 0, 1);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }

    /// <summary>
    /// Pulls the rear opponent to the front, then hits it for Floor(maxLife × 0.18 + 9): maxLife 50
    /// gives Floor(18), which is 18.
    /// </summary>
    public void Gouhui(string shiji)
    {
        List<Character> list = null;
        if (c.teamN != 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length == 0)
        {
            cm.md.nowLife -= 1;
            c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
            c.CommonJieshu(0.6f, 0.7f);
            return;
        }
        Character tar = list.ToArray()[list.ToArray().Length - 1];
        BaseCard.ToPosition(tar, 0);
        tar.BeHit((int)Mathf.Floor(tar.maxLife * 0.18f + 9), c, 0, 1);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Appends a 力量 StateDataItem to tar and re-renders its states for the "roleTurn" phase so the
    /// change shows at once.
    /// </summary>
    public void GetLiliang(Character tar, /*每回合减的值*/ int chushizhi, /*几回合*/int shijian, int chengzhangzhi)
    {
        string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
        tar.stateDataList.Add(new StateDataItem("力量", chushizhi, shijian, chengzhangzhi, tar, baowei));
        tar.stateList.RendList(tar, "roleTurn");
    }
    /// <summary>
    /// Does anything only when shiji is ""; any other value returns without ending the action. A
    /// random ally gets Round(power × 0.7) 盾 and a 力量 entry with the arguments 3, 2, 0.
    /// </summary>
    public void ForPihu(string shiji)
    {
        if (shiji.Equals(""))
        {
            List<Character> list = null;
            if (c.teamN == 0)
            {
                list = cm.characterList;
            }
            else
            {
                list = cm.myCharacterList;
            }
            Character tar = getRandomOne(list);
            int dun = (int)(Mathf.Round(c.power * 0.7f));
            int nowd = tar.stateList.GetStateByName("盾");
            tar.stateList.SetState("盾", nowd + dun);

            string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
            tar.stateDataList.Add(new StateDataItem("力量", 3, 2, 0, tar, baowei));
            tar.stateList.RendList(tar, "roleTurn");
            c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
            c.CommonJieshu(0.6f, 0.7f);
        }
    }
    /// <summary>
    /// Only for shiji ""; the 力量 entry it adds passes 0 as its value.
    /// </summary>
    public void UpLiLiang(string shiji)
    {
        if (shiji.Equals(""))
        {
            string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
            c.stateDataList.Add(new StateDataItem("力量", 0, -1, 0, c, baowei));
            c.stateList.RendList(c, "roleTurn");

            c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
            c.CommonJieshu(0.6f, 0.7f);
        }
    }
    /// <summary>
    /// Self-only form of GetLiliang, with defaults of -1 for shixiao and 0 for upNumber.
    /// </summary>
    public void LiliangTisheng(int zhi, int shixiao = -1, int upNumber = 0)
    {
        string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
        c.stateDataList.Add(new StateDataItem("力量", zhi, shixiao, upNumber, c, baowei));
        c.stateList.RendList(c, "roleTurn");
    }
    /// <summary>
    /// Adds 暴躁 worth (int)(power × 0.1): power 25 gives 2, and any power under 10 gives 0.
    /// </summary>
    public void ForBaozao(string shiji)
    {
        if (shiji.Equals(""))
        {
            string[] baowei = new string[] { "roleTurn", "BeforeMyTurn", "AfterMyTurn" };
            c.stateDataList.Add(new StateDataItem("暴躁", (int)(c.power * 0.1f), -1, 0, c, baowei));
            c.stateList.RendList(c, "roleTurn");

            c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
            c.CommonJieshu(0.6f, 0.7f);
        }
    }
    /// <summary>
    /// Adds the caster's defense, not tar's, to tar's 盾, and resets the caster's dunchixv to
    /// dunyouxiaoqi even when tar is another character.
    /// </summary>
    public void GetDun(Character tar)
    {
        int nowd = tar.stateList.GetStateByName("盾");
        tar.stateList.SetState("盾", nowd + c.defense);
        c.dunchixv = c.dunyouxiaoqi;
    }
    /// <summary>
    /// Same pattern as GetDun, but for the 格挡 state.
    /// </summary>
    public void GetGedang(Character tar)
    {
        int nowd = tar.stateList.GetStateByName("格挡");
        tar.stateList.SetState("格挡", nowd + c.defense);
        c.dunchixv = c.dunyouxiaoqi;
    }
    /// <summary>
    /// Hits every opponent for c.power, then shields c.
    /// </summary>
    public void Jianta(string shiji)
    {
        AllDamage(c.power);
        GetDun(c);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Two random opponents each take (int)(power × 1.2).
    /// </summary>
    public void Luolei2(string shiji)
    {
        RandomDamage((int)(c.power * 1.2f), 2);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Two random opponents each take (int)(power × 2.5).
    /// </summary>
    public void Luolei3(string shiji)
    {
        RandomDamage((int)(c.power * 2.5f), 2);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// One random opponent takes (int)(power × 1.8): power 7 gives 12.6, truncated to 12.
    /// </summary>
    public void Luolei1(string shiji)
    {
        RandomDamage((int)(c.power * 1.8f), 1);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// number is capped at the target count, so asking for 2 of 1 target hits one. An index appears
    /// as often as it occurs in cheng, and the loop walks a snapshot array, so BeHit may change the
    /// list without shifting the loop.
    /// </summary>
    public void RandomDamage(int damage, int number)
    {
        List<Character> list = cm.myCharacterList;
        if (c.teamN != 0)
        {
            list = cm.characterList;
        }
        Character[] LA = list.ToArray();
        if (number > LA.Length)
        {
            number = LA.Length;
        }

        int[] cheng = MTools.GetRandomArrDis(LA.Length, number);
        for (int i = LA.Length - 1; i >= 0; i--)
        {
            for (int j = 0; j < number; j++)
            {
                if (i == cheng[j])
                {
                    LA[i].BeHit(damage, c, 0, 1.0f);
                }
            }
        }
    }
    /// <summary>
    /// Hits every opponent once, walking a snapshot array from the back.
    /// </summary>
    public void AllDamage(int damage)
    {
        List<Character> list = cm.myCharacterList;
        if (c.teamN != 0)
        {
            list = cm.characterList;
        }
        Character[] LA = list.ToArray();
        for (int i = LA.Length - 1; i >= 0; i--)
        {
            LA[i].BeHit(damage, c, 0, 1.0f);
        }
    }
    /// <summary>
    /// Clones c onto its own side while that side has fewer than 12 members. The clone's script
    /// loses "FenshenLevel1", so it cannot split again; it copies life, starts one slot ahead and
    /// is marked isHuanxiang.
    /// </summary>
    public void FenshenLevel1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = FuzhiJuese(c, 0, "FenshenLevel1");
            newC.maxLife = c.maxLife;
            newC.nowLife = c.nowLife;
            newC.characterManager.turnNumber++;
            newC.isHuanxiang = true;
            // Goes through the property setter, so the clone's intent is refreshed with the copied
            // damage.
            newC.characterManager.damage = c.characterManager.damage;
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Same clone as FenshenLevel1 without the isHuanxiang flag, sprite swap or CommonJieshu;
    /// returns null when the side already has 12 or more members.
    /// </summary>
    public Character Fuzhi(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = FuzhiJuese(c, 0, "FenshenLevel1");
            newC.maxLife = c.maxLife;
            newC.nowLife = c.nowLife;
            newC.characterManager.turnNumber++;
            newC.characterManager.damage = c.characterManager.damage;
            return newC;
        }
        return null;
    }
    /// <summary>
    /// If c's side is led by "guci", or already has 12 or more members, the front member gains 33
    /// maxLife; otherwise a new "guci" is made at index 0 with daojishi -1 and siwangshijian 0.
    /// </summary>
    public void ZhaohuanGuci(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if ((list.ToArray().Length > 0 && list.ToArray()[0].characterName.Equals("guci")) || list.ToArray().Length >= 12)
        {
            list.ToArray()[0].maxLife += 33;
        }
        else
        {
            Character newC = null;

            newC = cm.MakeRole("guci", 0, true);
            newC.daojishi = -1;
            newC.siwangshijian = 0;
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    public void ZhaohuanKulou(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = null;

            // Summons at c's current index in its own list.
            newC = cm.MakeRole("xiaoxiyiKulou", list.IndexOf(c), true);
        }
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);

    }
    public void ZhaohuanGuihuo(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = null;

            newC = cm.MakeRole("guihuo", list.IndexOf(c), true);
            newC.zhuren = c;
            // A daojishi of 2, with the summoner stored in zhuren; zhuren is later passed to
            // powers in NextAndDie.
            newC.daojishi = 2;


        }

        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);

    }
    public void ZhaohuanMingjiezhanglang(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        if (list.ToArray().Length < 12)
        {
            Character newC = null;

            newC = cm.MakeRole("mingjiezhanglang", list.IndexOf(c), true);
            newC.zhuren = c;
            newC.daojishi = 2;


        }

        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);

    }



    /// <summary>
    /// The parameter c shadows the field. A member of myCharacterList goes through MakeOurRole at
    /// its index with renkou; a teamN 0 character goes through MakeRole at 0 with daojishi -1.
    /// yichuNengli, unless "none", is removed from the copy's script.
    /// </summary>
    public Character FuzhiJuese(Character c, int renkou = -1, string yichuNengli = "none")
    {
        int chengzai = cm.myCharacterList.IndexOf(c);
        Character newC = null;

        if (chengzai != -1 || c.teamN == 0)
        {
            if (c.teamN == 0)
            {
                newC = cm.MakeRole(c.characterName, 0, true);
                newC.daojishi = -1;
            }
            else
            {
                newC = cm.MakeOurRole(c.characterName, chengzai, renkou);
            }

        }
        if (!yichuNengli.Equals("none"))
        {
            newC.characterManager.list = MTools.RemoveArrEle(yichuNengli, newC.characterManager.list);
        }
        return newC;

    }
    /// <summary>
    /// Hits the lowest-nowLife opponent for twice the manager's damage, passing 1 as BeHit's third
    /// argument where Attack passes 0.
    /// </summary>
    public void Jvji(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.myCharacterList;
        }
        else
        {
            list = cm.characterList;
        }
        Character tar = getPoolOne(list);
        tar.BeHit(damage * 2, c, 1, 1.0f);

        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Targets cm.myCharacterList whatever c's team is, preferring the member named cm.heroName.
    /// </summary>
    public void HeroDaji(string shiji)
    {
        Character tar = getHeroOne(cm.myCharacterList);
        tar.BeHit(c.characterManager.damage, c, 0, 1.0f);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }
    /// <summary>
    /// Hits the last opponent with a bonus of 2 per combined list index: c at 1 and a 4-member
    /// target list (last index 3) add (1 + 3) × 2 = 8.
    /// </summary>
    public void Luoxuanjian(string shiji)
    {
        List<Character> fromList = null;
        List<Character> tarList = null;
        if (c.teamN == 0)
        {
            tarList = cm.myCharacterList;
            fromList = cm.characterList;
        }
        else
        {
            tarList = cm.characterList;
            fromList = cm.myCharacterList;
        }
        Character tar = tarList[tarList.ToArray().Length - 1];
        int number = fromList.IndexOf(c) + tarList.IndexOf(tar);
        tar.BeHit(damage + number * 2, c, 1, 1.0f);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }

    /// <summary>
    /// A random ally gains one 嗜血 stack; Attack spends these for extra hits.
    /// </summary>
    public void ForShixueshu1(string shiji)
    {
        List<Character> list = null;
        if (c.teamN == 0)
        {
            list = cm.characterList;
        }
        else
        {
            list = cm.myCharacterList;
        }
        Character tar = getRandomOne(list);
        int zhi = 1;
        int nowd = tar.stateList.GetStateByName("嗜血");
        tar.stateList.SetState("嗜血", nowd + zhi);

        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.qidaores, typeof(Sprite)) as Sprite;
        c.CommonJieshu(0.6f, 0.7f);
    }

    //list 我的
    public static Character getHeroOne(List<Character> list)
    {
        Character tar = null;
        foreach (Character item in list)
        {
            if (tar == null || item.characterName.Equals(cm.heroName))
            {
                tar = item;
            }
        }
        return tar;
    }
    /// <summary>
    /// Lowest nowLife wins; the strict &lt; keeps the earliest on ties, and an empty list returns
    /// null.
    /// </summary>
    public static Character getPoolOne(List<Character> list)
    {
        Character tar = null;
        foreach (Character item in list)
        {
            if (tar == null || item.nowLife < tar.nowLife)
            {
                tar = item;
            }
        }
        return tar;
    }
    /// <summary>
    /// Largest maxLife − nowLife gap wins, with the earliest kept on ties; 50/30 (gap 20) beats
    /// 40/25 (gap 15).
    /// </summary>
    public static Character getShoushangOne(List<Character> list)
    {
        Character tar = null;
        foreach (Character item in list)
        {
            if (tar == null || (item.maxLife - item.nowLife) > (tar.maxLife - tar.nowLife))
            {
                tar = item;
            }
        }
        return tar;
    }
    /// <summary>
    /// Random.Range over ints excludes the upper bound, so the index runs from 0 to Length − 1; an
    /// empty list leaves no valid index.
    /// </summary>
    public static Character getRandomOne(List<Character> list)
    {
        Character[] clist = list.ToArray();
        int index = UnityEngine.Random.Range(0, clist.Length);
        return clist[index];
    }
    /// <summary>
    /// Static whole-side hit with a damage value chosen by the caller, walking a snapshot from the
    /// back like AllDamage.
    /// </summary>
    public static void HitAll(List<Character> list, int damage, Character c)
    {
        Character[] clist = list.ToArray();
        for (int i = clist.Length - 1; i >= 0; i--)
        {
            clist[i].BeHit(damage, c, 0, 1.0f);
        }
    }

    /// <summary>
    /// The callback argument is ignored; the call goes straight to NextAndDie.
    /// </summary>
    public void Zibao(DG.Tweening.TweenCallback tc)
    {
        NextAndDie();
    }
    public void BeHitByHenqiu()
    {

    }
    /// <summary>
    /// Runs each live power of c.cp before c.BeKill(0), so powers act while c still exists.
    /// </summary>
    public void NextAndDie()
    {
        Debug.Log("结算数:" + c.cp.livePowers.ToArray().Length);
        if (c.cp.livePowers.ToArray().Length > 0)
        {
            foreach (PowerItem pi in c.cp.livePowers)
            {
                // The arguments are wrapped twice, so the target method receives one object[]
                // holding powerNumber, c and c.zhuren.
                c.cp.Runfun(pi.powerFunName, new object[] { new object[] { pi.powerNumber, c, c.zhuren } });
            }
        }
        c.BeKill(0);
    }
}
