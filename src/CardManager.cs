/*
 * A ScriptableObject asset that holds the shared state of a card battle run and drives it. It
 * resets a run, builds the starting card lists and spawns units on both sides and lines them up.
 * It moves card objects between choupaiList, shoupaiList, qipaiList and xiaohaoList and reparents
 * each one under the matching UI container. StartGame has to run before the rest: it creates
 * myCharacter, the state lists and the ButtonManager, and it registers this instance in static
 * fields of BaseCard and StateDataItem. Units of both teams are chained through
 * preCharacter/nextCharater with enemies first, and NextHuiHe walks roleTurn along that chain.
 * Card behaviour is bound by name at run time: strings such as "Card" + name + "Init" are
 * dispatched through Runfun, and sprites, sounds and effects are loaded from Resources paths built
 * from names.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
/// <summary>
/// The asset menu entry lets an instance be created as a project asset. Because this is a
/// ScriptableObject, the field values below are stored on that asset, which is why StartGame,
/// LoadPaiKu and StartFight reassign most of them at the start of a run or fight.
/// </summary>
[CreateAssetMenu(fileName = "CardManager", menuName = "AboutCard/CardManager")]
public class CardManager : ScriptableObject
{
    private static TweenCallback cq;


    /// <summary>
    /// Containers whose transforms become the parents of card objects. AddCardChild moves a card
    /// under one of them whenever the card changes list: spq for shoupaiList, qpq for qipaiList,
    /// cpq for choupaiList, xhq for xiaohaoList and pkq for cardList.
    /// </summary>
    public Lajixiang lajixiang;
    public ShouPaiQu spq;
    public ChouPaiQu cpq;
    public QiPaiQu qpq;
    public XiaoHaoQu xhq;
    public XuanPaiQu xuanPaiQu;
    public BaoWuQu baoWuQu;
    public PaiKuQu pkq;

    /// <summary>
    /// Read by KaiqiZhengcheng: null means no node list has been set yet, so the first map row is
    /// activated; an empty list ends the chapter; a non-empty list advances cengshu.
    /// </summary>
    public List<MapNode> nextNodeList;
    public MapNode nowMapNode;
    /// <summary>
    /// These name pools are assigned by LoadPaiKu, so any inspector or initializer values are
    /// replaced there on every StartGame.
    /// </summary>
    public string[] yySkill;
    public string[] yyPower;
    public string[] yyDemon;

    public string[] yyAttack;
    public string[] baowuItems;
    public string[] yyZongku;
    public string[] yyYaoshuiku = { };
    public string[] yyGuyongbing = { };
    public string[] yyCommonGuyongbing = { };
    public string[] yyZhonglidanwei = { };
    public string[] yySka = { };
    public string[] yyWuqiKa = { };
    public string[] yySWuqiKa = { };
    /// <summary>
    /// Backing field of boci. The boci setter reads it before it writes the new value, and it
    /// spawns enemies only while this is still below 1.
    /// </summary>
    public int _boci = 0;
    public int renkoujiacheng = 0;
    public int chengzhangnengliang = 0;
    /// <summary>
    /// Upper bound used in AllUse: chengzhangnengliang only takes boci / 2 while that fits under
    /// maxnengliang - jichunengliang. StartGame sets it to 4.
    /// </summary>
    public int maxnengliang = 2;
    /// <summary>
    /// Number of extra cards drawn by every call to Xiaohao. StartGame resets it to 0.
    /// </summary>
    public int xiaohaochoupai = 0;
    /// <summary>
    /// Added to the hero's nowLife when StartFight creates the hero, after md.nowLife has been
    /// copied in.
    /// </summary>
    public int jieshuHuifu = 0;
    public int killNumber = 0;
    /// <summary>
    /// Enemy units in turn order. MakeRole appends to it, and RolePailie places its members from
    /// left to right.
    /// </summary>
    public List<Character> characterList = new List<Character>();
    public AudioSource SoundPlayer;
    /// <summary>
    /// Replaced by LoadPaiKu, so this initializer only matters before the first StartGame.
    /// </summary>
    public string[] enemyNames = { "duyanchangtui", "wodaozongshi", "duyanchangtui" };
    public Zhunxing zhunxing;
    public QuerenShanchuMianban querenShanchuMianban;

    public BaowuItem baowuItem;
    public CommonNumber nlbText;
    /// <summary>
    /// Only the field is held here; no method in this class reads it.
    /// </summary>
    public string musicOpenGame = "Music/五指山战斗";
    public Character baseCharactor;
    public Character myCharacter;
    public Xuetiao baseXuetiao;
    public GameManagerCard canvas;
    public Huabu huabu;
    public PaikuContainer paikuContainer;
    public Qianbi qianbi;
    public Jianzhu jianzhu;
    public Image dangqianpaiqu;
    public XuetiaoContainer xuetiaoContainer;
    public Zhishitiao zhishitiao;
    public HuiheBan huiheBan;
    public GameOverPanel gameOverPanel;
    public DoSomethingPanel doSomethingPanel;
    public StateListContainer stateListContainer;
    public ShanghaiContainer ShanghaiContainer;
    public ChoosePanel choosePanel;
    public MapPanelContainer mapPanelContainer;
    public MapNodeUI mapNodeUI;
    public MyXuetiao myXuetiao;
    public ShijianPanel shijianPanel;
    public TianfuPanel tianfuPanel;

    public Jiantou jiantou;
    public Heiban heiban;
    public MyCommonObject nowPanel;
    public Fanhuijian fanhuijian;
    public Duihuakuang duihuakuang;
    public BaseDuihuaButton baseDuihuaButton;
    public TishiPanel tishiPanel;
    public QuanpingPanel quanpingPanel;
    public BeibaoPanel beibaoPanel;

    public BeibaoPanelContainer beibaoPanelContainer;
    public CommonTree commonTree;
    public int _deleteNumber = 0;
    public int jichunengliang = 1;
    public BaseCard tCard = null;
    public int addJichunengliang = 0;
    public int _fjcnl = 0;
    public Chupai chupai;
    public MapPanel mapPanel;
    public TeXiaoSprite teXiaoSprite;
    public StateList stateList;
    public StateList myStateList;
    public List<StateDataItem> myStateDataList;
    public int shoupaishu = 0;
    public int shoupaishujishu = 4;
    public int _renkou = 5;
    public int _nowrenkou = 0;
    public int commonBaojilv = 0;
    public float commonBaojishanghan = 0;
    public string[] kaikuNames;
    public TestNext nextButton;
    public QiPaiKuButton qiPaiKuButton;
    public ChouPaiKuButton chouPaiKuButton;
    public StartGameButton startGameButton;
    public SettingPanel settingPanel;
    public DangBan dangBan;
    public XuanXiangKa xuanXiangKa;
    public XxkCon xxkCon;
    public JinbiUI jinbiUI;
    public RenkouUI renkouUI;
    public Xiantiao xiantiao;
    public ZhuCaidan zhuCaidan;
    /// <summary>
    /// jianji is the template that every card object in this class is instantiated from. Each copy
    /// is then turned into a specific card by BaseCard.Runfun("Card" + name + "Init").
    /// </summary>
    public BaseCard jianji, jianyu, mingshi;
    public int renkoujishu = 5;
    public MyData md;
    public int kaichangliliangGame = 0;
    public int kaichangliliangHuihe = 0;
    public int enemyLevel = 0;
    public int chengshu = 0;
    public int huihechangdu = 0;
    /// <summary>
    /// Cards added by AddPaiku. They are kept in this list but are never parented under a
    /// container.
    /// </summary>
    public List<BaseCard> paiku = new List<BaseCard>();
    public List<BaseCard> jichupai = new List<BaseCard>();
    /// <summary>
    /// Allied units in turn order. MakeOurRole inserts at a given index, and OurRolePaiLie lays
    /// them out leftwards from the centre of the allied side.
    /// </summary>
    public List<Character> myCharacterList;
    public List<Character> enemyCharacterList;
    /// <summary>
    /// Cards owned across fights. StartFight does not move these; ChiyouCloneToChoupai instantiates
    /// a copy of each one into choupaiList, so changes made during a fight land on the copies.
    /// </summary>
    public List<BaseCard> cardList = new List<BaseCard>();
    public bool isCamera = false;
    public bool isFighting, fighting;
    /// <summary>
    /// The four fight lists. The methods below move a card by removing it from one list, adding it
    /// to another and reparenting it under the matching container; they never move it by copying.
    /// </summary>
    public List<BaseCard> shoupaiList = new List<BaseCard>();
    public List<BaseCard> xiaohaoList = new List<BaseCard>();
    public List<BaseCard> qipaiList = new List<BaseCard>();
    public List<BaseCard> choupaiList = new List<BaseCard>();
    public List<BaseCard> xuanpaiList = new List<BaseCard>();
    /// <summary>
    /// Cards made by CreateCard(name, p). LoadPaiKu kills them and empties the list.
    /// </summary>
    public List<BaseCard> linshiList = new List<BaseCard>();
    public List<BaowuItem> xuanbaoList = new List<BaowuItem>();
    public List<BaoWuData> baowuDataList = new List<BaoWuData>();
    public ButtonManager buttonManager;
    /// <summary>
    /// Chooses the enemy table in the boci setter and the reward buttons in JieshuZhandou. The code
    /// checks for "guaiwu", "dilao", "jingying" and "boss"; other values spawn nothing and add no
    /// reward.
    /// </summary>
    public string nowXuanze = "";
    public bool needLoad = true;
    public int xiuyangjiacheng = 0;
    public BaseCard horeCard = null;
    public bool jingtoutexiao = true;
    public int price = 0;
    /// <summary>
    /// cengshu and jingyingcengshu (and zhangshu for "boss") pick the enemy group index in the boci
    /// setter. KaiqiZhengcheng compares zhangshu with zuizhongzhangshu to detect the final chapter.
    /// </summary>
    public int cengshu = 1;
    public int jingyingcengshu = 1;
    public int zuizhongzhangshu = 1;
    public int zhangshu = 1;
    public string[] kaishidexuanze = new string[] { "", "", "", "" };
    public int liliangxishu = 0;
    public int commonExp = 500;
    public int commonNowExp = 0;
    public int thistimeExp = 0;
    public int commonLifeJiacheng = 0;
    /// <summary>
    /// Current unit in the turn chain. MakeRole, the boci setter and StartFight point it at the
    /// first enemy, and NextHuiHe moves it along nextCharater.
    /// </summary>
    public Character roleTurn = null;
    public Character myRoleTurn = null;
    /// <summary>
    /// Counter that MakeRole and MakeOurRole turn into each new unit's roleId. StartGame resets it
    /// to 0.
    /// </summary>
    public int beginId = 0;
    public bool isMe = true;
    public string heroName = "";
    /// <summary>
    /// Set by the caller before SelectCardSToDoSomething. DelayFun later invokes method delayFun on
    /// delayFunBaseCard with delayFunArgs.
    /// </summary>
    public string delayFun = "";
    public object[] delayFunArgs = null;
    public BaseCard delayFunBaseCard = null;


    /// <summary>
    /// StartGame calls this before its other resets, so liliangxishu is 2 at the start of every
    /// run.
    /// </summary>
    public void InitGameXishu()
    {
        liliangxishu = 2;
    }
    /// <summary>
    /// The setter also writes the number into chupai.number, so chupai must be assigned before
    /// StartGame sets this to 0.
    /// </summary>
    public int deleteNumber
    {
        get { return _deleteNumber; }
        set
        {
            _deleteNumber = value;
            chupai.number.text = value + "";
        }
    }

    /// <summary>
    /// Creates fresh player data for each run: 85 max and current life and 50 gold. StartFight
    /// copies maxLife and nowLife into the hero it summons.
    /// </summary>
    public void InitMyData()
    {
        md = new MyData();
        md.cm = this;
        md.myXuetiao = myXuetiao;
        md.maxLife = 85;
        md.nowLife = 85;
        md.gold = 50;
    }
    /// <summary>
    /// The setter writes the label before it stores the value, using the new total together with
    /// the current _nowrenkou. For example, with nowrenkou 2, setting renkou to 5 shows "2/5".
    /// </summary>
    public int renkou
    {
        get { return _renkou; }
        set
        {
            renkouUI.renkouNumber.text = _nowrenkou + "/" + value;
            _renkou = value;
        }
    }
    /// <summary>
    /// MakeOurRole adds each new ally's renkou through this setter, so the label follows every
    /// summon. StartFight sets it back to 0.
    /// </summary>
    public int nowrenkou
    {
        get { return _nowrenkou; }
        set
        {
            renkouUI.renkouNumber.text = value + "/" + _renkou;
            _nowrenkou = value;
        }
    }
    /// <summary>
    /// Mirrors the value into nlbText on every assignment. It is set at fight start from
    /// jichunengliang + addJichunengliang and in AllUse from jichunengliang + chengzhangnengliang.
    /// </summary>
    public int fjcnl
    {
        get { return _fjcnl; }
        set
        {
            nlbText.text = value + "";
            _fjcnl = value;
        }
    }


    /// <summary>
    /// team 0 toggles the Mubiao marker of living enemies, team 1 that of living allies, and any
    /// other value does both lists. Dead units are skipped, so their markers keep whatever state
    /// they had.
    /// </summary>
    public void ShowMubiao(bool show = true, int team = 0)
    {
        if(team == 0)
        {
            foreach(Character c in characterList)
            {
                    if (c.isAlive)
                    {
                        c.Mubiao.gameObject.SetActive(show);
                        c.Mubiao.gameObject.SetActive(show);
                    }
                }
        }
        else if(team == 1)
        {
            foreach (Character c in myCharacterList)
            {
                if (c.isAlive)
                {
                    c.Mubiao.gameObject.SetActive(show);
                    c.Mubiao.gameObject.SetActive(show);
                }
            }
        }
        else
        {
            foreach (Character c in characterList)
            {
                if (c.isAlive)
                {
                    c.Mubiao.gameObject.SetActive(show);
                    c.Mubiao.gameObject.SetActive(show);
                }
            }
            foreach (Character c in myCharacterList)
            {
                if (c.isAlive)
                {
                    c.Mubiao.gameObject.SetActive(show);
                    c.Mubiao.gameObject.SetActive(show);
                }
            }
        }
    }

    /// <summary>
    /// Resets the Mubiao sprite tint to white on every living unit of both teams. Dead units keep
    /// their last tint.
    /// </summary>
    public void HuifuMubiaoyanse()
    {
        foreach (Character c in characterList)
        {
            if (c.isAlive)
            {
                c.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
            }
        }
        foreach (Character c in myCharacterList)
        {
            if (c.isAlive)
            {
                c.Mubiao.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
            }
        }
    }

    /// <summary>
    /// Pans the camera, qianbi and jianzhu to a unit. While a focus tween runs, isCamera blocks new
    /// calls, so a request made during an earlier focus is dropped rather than queued.
    /// </summary>
    public void CameraFocusOn(Character c, float t = 0.6f, float diduiliang = 15f)
    {
     if (isCamera == true)
        {
            return;
        }
     else
        {
            isCamera = true;

            // The offset is applied toward the unit's side. For an enemy (teamN 0) with
            // aPosition.x 8 and the default 15, x = 8 - 15 = -7; for an ally at -8 it is -8 + 15 =
            // 7.
            if(c.teamN == 0)
            {
                diduiliang = -diduiliang;
            }

            float x = c.aPosition.x + diduiliang;
            // The camera keeps z -10 and is placed 6 units above the unit's transform.
            var changeXY1 = Camera.main.transform.DOMove(new Vector3(x, c.transform.position.y + 6, -10), 0.05f);

            var changeXY2 = Camera.main.transform.DOMove(new Vector3(x, c.transform.position.y + 6, -10), t);

            var changeZoom1 = Camera.main.DOOrthoSize(25, 0.05f);
            var changeZoom2 = Camera.main.DOOrthoSize(25, t);

            // Each target gets a 0.05 s tween and then a t-second tween to the same point, chained
            // in its own Sequence. DOTween sequences start playing by default, so no Play call is
            // needed.
            Sequence mySequence = DOTween.Sequence();
            Sequence mySequence1 = DOTween.Sequence();
            mySequence1.Append(changeZoom1);
            mySequence1.Append(changeZoom2);
            Sequence mySequence2 = DOTween.Sequence();
            Sequence mySequence3 = DOTween.Sequence();

            mySequence.Append(changeXY1);
            mySequence.Append(changeXY2);


            // qianbi and jianzhu follow the camera's x but keep their own y and a z of 0.
            var changeQianbiXY1 = qianbi.transform.DOMove(new Vector3(1 * x, qianbi.transform.position.y, 0), 0.05f);

            var changeQianbiXY2 = qianbi.transform.DOMove(new Vector3(1 * x, qianbi.transform.position.y, 0), t);

            mySequence2.Append(changeQianbiXY1);
            mySequence2.Append(changeQianbiXY2);


            var changeJianzhuXY1 = jianzhu.transform.DOMove(new Vector3(1 * x, jianzhu.transform.position.y, 0), 0.05f);

            var changeJianzhuXY2 = jianzhu.transform.DOMove(new Vector3(1 * x, jianzhu.transform.position.y, 0), t);

            mySequence3.Append(changeJianzhuXY1);
            // isCamera is released only when jianzhu's sequence finishes, about 0.05 + t seconds
            // later. ForcusOver does not clear the flag.
            mySequence3.Append(changeJianzhuXY2).OnComplete(delegate
            {
                isCamera = false;
            });
            
            
        }
    }
    /// <summary>
    /// Returns the camera to (0, 0, -10) with orthographic size 29.6, and returns qianbi and
    /// jianzhu to x 0, each over 0.05 s. isCamera is left as it is.
    /// </summary>
    public void ForcusOver()
    {


        Camera.main.transform.DOMove(new Vector3(0, 0, -10), 0.05f);

        Camera.main.DOOrthoSize(29.6f, 0.05f);


        qianbi.transform.DOMove(new Vector3(0, qianbi.transform.position.y, 0), 0.05f);


        jianzhu.transform.DOMove(new Vector3(0, jianzhu.transform.position.y, 0), 0.05f);


    }

    /// <summary>
    /// Makes an owned card: it is added to cardList and parented under pkq. That makes it part of
    /// the cards cloned into choupaiList at the next StartFight.
    /// </summary>
    public BaseCard AddCard(string cardName)
    {
        BaseCard bc = Instantiate(jianji);
        bc.Runfun("Card" + cardName + "Init");
        cardList.Add(bc);
        AddCardChild(bc, pkq.transform);

        return bc;
    }

    /// <summary>
    /// Makes an initialised card with no list and no parent; the caller owns placing it.
    /// </summary>
    public BaseCard MakeCard(string cardName)
    {
        BaseCard bc = Instantiate(jianji);
        bc.Runfun("Card" + cardName + "Init");
        return bc;
    }

    /// <summary>
    /// Makes a card at world position p under the canvas and records it in linshiList. The show
    /// argument is not read.
    /// </summary>
    public BaseCard CreateCard(string cardName, Vector2 p, bool show = false)
    {
        BaseCard bc = Instantiate(jianji);
        bc.Runfun("Card" + cardName + "Init");
        linshiList.Add(bc);
        bc.transform.position = p;
        AddCardChild(bc, canvas.transform);
        return bc;
    }

    /// <summary>
    /// createPosition is assigned before the Init method runs, so the card's init code and
    /// ShowAndInsertPaiqu both see it. With isShow the card is animated in from createPosition;
    /// otherwise it is reparented at once.
    /// </summary>
    public BaseCard CreateCard(string cardName, Transform tranform, List<BaseCard> list, bool isShow = false, Vector2 position = new Vector2(), Vector2 createPostion = new Vector2())
    {
        BaseCard bc = Instantiate(jianji);
        bc.createPosition = createPostion;
        bc.Runfun("Card" + cardName + "Init");
        list.Add(bc);
        if (isShow)
        {
            ShowAndInsertPaiqu(bc, tranform, position);
        }
        else
        {
            AddCardChild(bc, tranform);
        }
        return bc;
        }


    /// <summary>
    /// Adds a card to paiku and loads its sprite from "cards/" + cardName. If the resource is
    /// missing, the as-cast leaves the sprite null.
    /// </summary>
    public void AddPaiku(string cardName)
    {
        BaseCard bc = Instantiate(jianji);
        bc.Runfun("Card" + cardName + "Init");
        bc.GetComponent<Image>().sprite = Resources.Load("cards/" + cardName, typeof(Sprite)) as Sprite;
        paiku.Add(bc);

    }

    /// <summary>
    /// Moves every isGuyou card to the front of choupaiList, working over a snapshot so that
    /// removing and inserting does not disturb the loop. Later matches end up ahead of earlier
    /// ones: [A, g1, B, g2] becomes [g1, A, B, g2] and then [g2, g1, A, B]. Choupai draws from
    /// index 0, so these come first.
    /// </summary>
    public void RendGuyou()
    {
        BaseCard[] cl = choupaiList.ToArray();
        foreach (BaseCard b in cl)
        {
            if (b.isGuyou)
            {
                choupaiList.Remove(b);
                choupaiList.Insert(0, b);
            }
        }
        cl = choupaiList.ToArray();
    }

    /// <summary>
    /// The AudioSource is fetched from the canvas on first use and reused afterwards. PlayOneShot
    /// lets a new clip overlap one that is still playing.
    /// </summary>
    public void PlaySound(string name)
    {
        if (SoundPlayer == null)
        {
            SoundPlayer = canvas.GetComponent<AudioSource>();
        }

        AudioClip clip = Resources.Load<AudioClip>(name);
        SoundPlayer.clip = clip;
        SoundPlayer.PlayOneShot(clip);
    }

    /// <summary>
    /// Both overloads instantiate a fresh TeXiaoSprite and hand all arguments to BeGinShow; this
    /// class keeps no reference to it.
    /// </summary>
    public void ShowTeXiao(string name, Vector2 p, float t)
    {
        TeXiaoSprite tx = Instantiate(teXiaoSprite);
        tx.BeGinShow(name, p, t);
    }

    public void ShowTeXiao(string name, Vector2 p1, Vector2 p2, float t, string weiji, TweenCallback tc)
    {
        TeXiaoSprite tx = Instantiate(teXiaoSprite);
        tx.BeGinShow(name, p1, p2, t, weiji, tc);
    }

    /// <summary>
    /// Returns silently when no prefab exists under "TeXiao/TeXiaoYuZhiTi/". Otherwise the prefab
    /// is parented, given unit scale and positioned locally, and it must carry a ParticleSystem for
    /// Play to work.
    /// </summary>
    public void PlayTeXiaoSprite(string name, Transform transform, Vector2 position)
    {
        var pName = Resources.Load("TeXiao/TeXiaoYuZhiTi/" + name);
        if (pName == null)
        {
            return;
        }
        GameObject sparkGo = (GameObject)Instantiate(pName);
        sparkGo.transform.parent = transform;
        sparkGo.transform.localScale = new Vector3(1, 1, 1);
        sparkGo.transform.localPosition = position;
        ParticleSystem particle = sparkGo.GetComponent<ParticleSystem>();
        particle.Play();
        
    }

    /// <summary>
    /// Rebuilds every name pool and the starting cards for a new run. StartGame calls it before
    /// ClearEveryPaiQu.
    /// </summary>
    public void LoadPaiKu()
    {
        jianji.suofangzhi = 0.5f;
        kaikuNames = new string[] { "Chaojijuanzhou", "Fusu", "Liliangzhufu", "Wuzhuang", "jvren", "shaluzhe", "wushi", "xiaokeai" };
        baowuItems = new string[] { "youxianshoutao", "guideng", "jvmoxinzang", "huozhong", "zhanshushi", "lenghuo" };
        MTools.Shuffle(baowuItems, 0);
        BaoWuData.InitBaowuDataList(baowuDataList);
        YuBei.InitYuBeiInfo();
        yyZhonglidanwei = new string[] { "shanlinlieren" };
        yySkill = new string[] { "Chaojijuanzhou", "Fusu", "Liliangzhufu", "Wuzhuang" };
        yyDemon = new string[] { "jvren", "shaluzhe", "wushi", "xiaokeai" };
        yyZongku = new string[] { "Pojunchongfeng", "Pojunchongfeng", "Zhongren", "Zhongren", "Lianhuan", "Lianhuan", "Zhongren", "Zhongren", "Yaohaidaji", "Yaohaidaji", "Huimie", "Huimie", "Jisu", "Jisu", "Zhanyifeiteng", "Zhanyifeiteng", "Qingjia", "Qingjia", "Laipai", "Xianxingdaji", "Xianxingdaji", "Jifeng", "Jifeng", "Chaojixunlian", "Chaojixunlian", "Guoduwuzhuang", "Gongshoujianbei", "Gongshoujianbei", "Jingzhiwuzhuang", "Jingzhiwuzhuang", "Xianxingdaji", "Xianxingdaji", "Fangyuguanghuan", "Duren", "Duren", "Hengsao", "Hengsao", "Liuxingpao", "Liuxingpao", "Longlei", "Longlei", "Wuzhuangfenliu", "Daijiapo", "Daijiapo", "Wuxianhuoqiu", "Xueji", "Xueji", "Laipai", "Laipai", "Dulong", "Dulong", "Fusu", "Fusu" };
        yyYaoshuiku = new string[] { "JingangYaoshui", "JingangYaoshui", "Laipai", "Laipai", "Nengliangyaoshui", "Nengliangyaoshui", "Duxingzhadan", "Duxingzhadan", "Duxingzhadan", "Duxingzhadan", "Shengmingyaoshui", "Shengmingyaoshui", "LiliangGuoshi" };
        yyGuyongbing = new string[] { "jiandunbing", "jiandunbing", "kuangzhanshi", "jiandunbing", "gongjianshou", "liangongjianshou", "liangongjianshou", "huoqiangshou", "huoqiangshou", "emojianshi", "huoqiangshou", "huoqiangshou", "huoqiangshouS", "nushou", "nushou", "shanlinlieren","shanlinlieren" };
        yyCommonGuyongbing = new string[] { "shouhuzhe", "nushou", "dagongzai" };
        yySka = new string[] { "ChaojixunlianS", "Jianhunchuancheng", "Zhaohuankulouren", "Zhongjizhanyi", "Yunshi" };
        yyWuqiKa = new string[] { "WuqiYongbinghujia", "WuqiYongbinghujia", "WuqiZhanfu", "WuqiZhanfu", "WuqiLiezhua", "WuqiLiezhua", "WuqiSheshouzhigong", "WuqiSheshouzhigong" };
        yySWuqiKa = new string[] { "WuqiHuangjinshengjian" };
        yyPower = new string[] { };
        yyAttack = new string[] { };
        // The sprite is set on the template before the AddCard calls below, so each instance
        // starts from it until its Init method changes it.
        jianji.gameObject.GetComponent<Image>().sprite = Resources.Load("cards/jianji", typeof(Sprite)) as Sprite;
        enemyNames = new string[] { "duyanchangtui", "wudaozongshi", "sanjiaoqishi", "emojianshi" };
        // Each ClearCardList kills the objects before it empties the list, so cards from the
        // previous run do not stay in the scene.
        ClearCardList(jichupai);
        ClearCardList(paiku);
        ClearCardList(cardList);
        ClearCardList(linshiList);
        // Starting owned cards: three "Wuzhuang", one "dagongzai" and four "Changguidaji".
        // Repeated calls give separate instances.
        AddCard("Wuzhuang");
        AddCard("Wuzhuang");
        AddCard("Wuzhuang");
        AddCard("dagongzai");
        AddCard("Changguidaji");
        AddCard("Changguidaji");
        AddCard("Changguidaji");
        AddCard("Changguidaji");
        // kaikuNames go to paiku through AddPaiku, not to cardList.
        JibenAdd(kaikuNames);

    }

    public void JibenAdd(string[] cardNames)
    {
        for (int i = 0; i < cardNames.Length; i++)
        {
            AddPaiku(cardNames[i]);
        }
    }

    /// <summary>
    /// Destroys the offered cards from last to first through a snapshot, skipping entries that are
    /// already null, and then empties the list.
    /// </summary>
    public void ClearXuanPaiQu()
    {
        BaseCard[] bs = xuanpaiList.ToArray();
        if (bs.Length > 0)
        {
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                if (bs[i] != null)
                {

                    Destroy(bs[i].gameObject);
                }
            }
        }
        xuanpaiList.Clear();
    }


    /// <summary>
    /// Nothing happens when xuanPaiQu is unassigned, because Unity's object-to-bool conversion is
    /// false. Each card is parented before its Init method runs, and the card's clickFun is a
    /// method name chosen by isFree.
    /// </summary>
    public void XuanPai(string[] cardNames,bool isFree=true)
    {
        if (xuanPaiQu)
        {
            ClearXuanPaiQu();
            for (int i = 0; i < cardNames.Length; i++)
            {
                BaseCard bc = Instantiate(jianji);
                xuanpaiList.Add(bc);
                AddCardChild(bc, xuanPaiQu.transform);

                bc.Runfun("Card" + cardNames[i] + "Init");
                bc.canBeChoose = true;
                if (!bc.beBuy)
                {
                    bc.beBuy = true;
                }
                bc.isFree = isFree;
                if (isFree)
                {
                    bc.clickFun = "BeChooseFun";
                }
                else
                {
                    bc.clickFun = "BeBuyFun";
                }

            }
        }
    }

    /// <summary>
    /// list may be null when the card comes from no tracked list. Drag and move are switched on
    /// only when the target's runtime type name is exactly "ShouPaiQu"; a subclass or a namespaced
    /// type has a different name.
    /// </summary>
    public void PutCardToAnotherList(BaseCard bc, List<BaseCard> list, List<BaseCard> tList, MonoBehaviour paiqu)
    {
        if (list != null)
        {
            list.Remove(bc);
        }
            tList.Add(bc);
        if (paiqu.GetType().ToString().Equals("ShouPaiQu"))
        {
            bc.canDrag = true;
            bc.canMove = true;
        }

        AddCardChild(bc, paiqu.transform);
    }

    /// <summary>
    /// Assigning boci spawns the enemy group for that value when the stored _boci is below 1,
    /// points roleTurn at the first enemy, updates the round label and stores the value.
    /// </summary>
    public int boci
    {
        get
        {
            return _boci;
        }
        set
        {
            List<EnemyDataItem[]> elist = null;
            // Group index for "guaiwu" and "dilao": (cengshu - 1) * 2 plus 0 or 1, since
            // Random.Range with ints excludes the upper bound. At cengshu 3 this gives 4 or 5.
            int changdu = (cengshu - 1) * 2;
            changdu += UnityEngine.Random.Range(0,2);
            if (nowXuanze.Equals("guaiwu") || nowXuanze.Equals("dilao"))
            {
                elist = EnemyDataItem.list;
            }
            else if (nowXuanze.Equals("jingying"))
            {
                elist = EnemyDataItem.jingyingList;
                changdu = jingyingcengshu;
            }
            else if (nowXuanze.Equals("boss"))
            {
                changdu = zhangshu - 1;
                elist = EnemyDataItem.bossList;
            }
            // While enemyLevel is -1, as after StartGame, the setter does nothing at all: no
            // spawn, no label, and _boci is not updated.
            if (enemyLevel == -1)
            {

            }
            else
            {
                Debug.Log("boci : " + _boci);
                if (_boci < 1)
                {

                    // When the table has no group at that index, no enemies are made but the label
                    // and _boci still update.
                    if (elist.ToArray().Length > changdu)
                    {

                        // GetListByBoci takes the group chosen by changdu and the incoming value.
                        // Each entry becomes a unit appended through MakeRole, which gets its
                        // daojishi and isBoss from the entry.
                        List<EnemyDataItem> eItemList = EnemyDataItem.GetListByBoci(elist.ToArray()[changdu], value);

                        foreach (EnemyDataItem eItem in eItemList)
                        {
                            Character c = MakeRole(eItem.enemyId, -1, false);
                            c.daojishi = eItem.daojishi;
                            c.isBoss = eItem.isBoss;

                        }
                    }
                }



                if (characterList.ToArray().Length != 0)
                {
                    roleTurn = characterList.ToArray()[0];
                }
                huiheBan.shuzhi.text = "第" + value + "回合";
                _boci = value;
            }
        }
    }

    /// <summary>
    /// Starts a fight. It resets the counters, spawns enemies through boci, clears the previous
    /// fight's cards and units, rebuilds and shuffles choupaiList from cardList, draws shoupaishu
    /// cards, and summons the hero from horeCard.
    /// </summary>
    public void StartFight()
    {
        zhishitiao.gameObject.SetActive(false);
        // StartGame leaves enemyLevel at -1, so the first fight reads EnemyDataItem.list[0]. The
        // boci assignment below runs after this increment, which keeps it from being the inert -1
        // case.
        enemyLevel++;

        huihechangdu = EnemyDataItem.list.ToArray()[enemyLevel].Length;
        boci = 0;
        jichunengliang = 1;
        killNumber = 0;
        chengzhangnengliang = 0;
        myCharacter.heroPower = 0;
        BaseCard.xiaohaoshu = 0;

        ClearMyCharacterList();


        roleTurn = null;

        fighting = true;
        

        // The old cards of all four lists are reparented under lajixiang, then DeleteOldImage runs
        // and ClearAboutFight empties the lists, so the lists never keep references to objects
        // from the last fight.
        foreach (BaseCard bc in shoupaiList)
        {
            if (bc)
            {
                AddCardChild(bc, lajixiang.gameObject.transform);
            }
        }

        foreach (BaseCard bc in xiaohaoList)
        {
            if (bc)
            {
                AddCardChild(bc, lajixiang.gameObject.transform);
            }
        }

        foreach (BaseCard bc in qipaiList)
        {
            if (bc)
            {
                AddCardChild(bc, lajixiang.gameObject.transform);
            }
        }



        foreach (BaseCard bc in choupaiList)
        {
            if (bc)
            {
                AddCardChild(bc, lajixiang.gameObject.transform);
            }
        }


        lajixiang.DeleteOldImage();
        ClearAboutFight();
        ChiyouCloneToChoupai();
        // The first turn's fjcnl uses jichunengliang + addJichunengliang; StartGame sets these to
        // 1 and 1, which gives 2.
        fjcnl = jichunengliang + addJichunengliang;
        // The order matters: the list is shuffled, then isGuyou cards are pulled to the front,
        // then cards are drawn, so isGuyou cards are drawn first.
        ShuffleList(choupaiList);
        RendGuyou();
        Choupai(shoupaishu);

        spq.gameObject.SetActive(true);
        if (characterList.ToArray().Length != 0)
        {
            roleTurn = characterList.ToArray()[0];
        }


        // The player's state list is reset and the shared StateDataItem list is emptied only when
        // one exists; StartGame always creates both.
        if (myStateDataList != null)
        {

        myStateList.InitItemList();
        myStateDataList.Clear();
        }

        if (myCharacter)
        {

            myCharacter.stateDataList = myStateDataList;
            myCharacter.stateList = myStateList;
            myCharacter.transform.position = new Vector2(-80f, -10f);
            myCharacter.tPosition = myCharacter.transform.position;
            myCharacter.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("xiaokeaiR", typeof(Sprite)) as Sprite;
            myCharacter.cp = new CharacterPower(this, myCharacter);
            myCharacter.characterName = "yingxiong";
        }
        CloseAllPaiQu();
        StateDataItem.BeforeMyTurn();
        myCharacter.stateList.ClearStateList(myCharacter);

        nowrenkou = 0;
        renkoujiacheng = 0;
      

        renkou = renkoujishu + renkoujiacheng;
        quanpingPanel.DuanzanShow("战斗开始", 1.1f, null, 0.8f);

        // horeCard must be set before the fight starts. Its CardZhaohuan result becomes the hero
        // with life copied from md. For example, md.nowLife 60 and jieshuHuifu 5 give 65; md
        // itself is not written back here.
        Character hero = horeCard.CardZhaohuan();
        hero.isHero = true;
        hero.maxLife = md.maxLife;
        hero.nowLife = md.nowLife;
        hero.nowLife += jieshuHuifu;





    }

    public BaowuItem GetBaowuItem(string itemName)
    {
        BaowuItem bi = Instantiate(baowuItem);
        bi.buttonName = itemName;

        return bi;
    }

    /// <summary>
    /// Kills the current choices and replaces them with one item per name. Each new item is filled
    /// from baowuDataList by BaoWuData.LoadBaoWu and parented under baoWuQu.
    /// </summary>
    public void SetBaoWuItems(string[] items)
    {
        BaowuItem[] bs = xuanbaoList.ToArray();
        for (int i = 0; i < bs.Length; i++)
        {
            if (bs[i] != null)
            {
                bs[i].Bekill();
            }
        }
        xuanbaoList.Clear();

        for (int i = 0; i < items.Length; i++)
        {
            BaowuItem bi = GetBaowuItem(items[i]);
            xuanbaoList.Add(bi);
            BaoWuData.LoadBaoWu(bi, baowuDataList);
            AddCardChild(bi, baoWuQu.transform);
        }

    }

    /// <summary>
    /// Draws one card at a time, so a reshuffle of qipaiList can happen partway through. Draws that
    /// find both lists empty add nothing.
    /// </summary>
    public void Choupai(int n)
    {

        for (int i = 0; i < n; i++)
        {
            Choupai();
        }
    }

    /// <summary>
    /// Takes index 0 of choupaiList into shoupaiList and under spq. When choupaiList is empty but
    /// qipaiList is not, qipaiList is shuffled into it and the draw is retried once. With both
    /// empty, only the layout is recomputed.
    /// </summary>
    public void Choupai()
    { 

            if (choupaiList.ToArray().Length > 0)
            {
                BaseCard c = choupaiList.ToArray()[0];
                shoupaiList.Add(c);
                c.canMove = true;
                c.canDrag = true;
                AddCardChild(c, spq.gameObject.transform);
                c.transform.position = Camera.main.WorldToViewportPoint(new Vector2(-49, -19));
                CardRun(shoupaiList);
                choupaiList.RemoveAt(0);
            }

            else if(qipaiList.ToArray().Length > 0)
            {

                QipaiXipaiToChoupai();
                Choupai();

            }
        

        GetPositionList(shoupaiList);
    }

    /// <summary>
    /// Only forwards to StateDataItem.BeforeMyTurn, the same hook NextHuiHe runs when roleTurn is
    /// null.
    /// </summary>
    public void BeforeMytureFun()
    {
        StateDataItem.BeforeMyTurn();
       

    }

    /// <summary>
    /// Advances the turn chain one step. When roleTurn is null, the player's turn begins; otherwise
    /// the current unit takes poison damage and acts, and roleTurn moves to its nextCharater.
    /// </summary>
    public void NextHuiHe()
    {

        // isMe is true only while the player's turn is running, so AfterMyTurn fires once when
        // that turn ends, before any unit acts.
        if (isMe == true)
        {
            
            
            isMe = false;//说明我的英雄此回合已经动过一次了
            StateDataItem.AfterMyTurn();
            } 


        int mySize = myCharacterList.ToArray().Length;
        int count = characterList.ToArray().Length;

        if (roleTurn == null)//意为我的行动回合
        {
            isMe = true;
            StateDataItem.BeforeMyTurn();
            ForcusOver();
            dangBan.MyhuiheFunInvoke();

        }
        else
        {
            spq.gameObject.SetActive(false);
            if (roleTurn != null)
            {
                Character na = roleTurn.nextCharater;

                //角色回合开始
                Character c1 = roleTurn;
                // Poison hits for its full count and then loses one stack. For example, with count
                // 3 the unit takes 3 damage, credited to myCharacter, and the state is set to 2.
                // The state is written back only when the unit survives.
                int n = roleTurn.stateList.GetStateByName("毒");
                if (n > 0)
                {
                    roleTurn.BeHit(n, myCharacter, 0);
                    n--;
                }
                if (c1 != null && c1.isAlive)
                {
                    c1.stateList.SetState("毒",n);
                    c1.characterManager.ActByTurn();

                }
                else
                {
                    // A dead unit hands its turn straight to the next one, and roleTurn skips past
                    // both. If there is no next unit, or its death won the fight, the call recurses,
                    // which reaches the player's turn once roleTurn is null.
                    if (na != null && fighting)
                    {
                        na.characterManager.ActByTurn();
                        roleTurn = na.nextCharater;

                        return;
                    }
                    else
                    {

                        NextHuiHe();
                        return;
                    }

                }


                // An action that wins the fight at once has already cleared roleTurn.
                roleTurn = roleTurn?.nextCharater;
            }
        }
    }

    /// <summary>
    /// Kills and empties the four fight lists; StartGame calls it after LoadPaiKu.
    /// </summary>
    public void ClearEveryPaiQu()
    {
        ClearCardList(shoupaiList);
        ClearCardList(qipaiList);
        ClearCardList(choupaiList);
        ClearCardList(xiaohaoList);
    }

    /// <summary>
    /// Walks a snapshot from the end and calls BeKill on each non-null card, then empties the list;
    /// an empty list just stays empty.
    /// </summary>
    public void ClearCardList(List<BaseCard> bclist)
    {
        BaseCard[] bs = bclist.ToArray();
        int i = bs.Length;

        for (i = bs.Length - 1; i >= 0; i--)
        {
            if (bs[i] != null)
            {
                bs[i].BeKill();
            }
        }

        bclist.Clear();
    }


    /// <summary>
    /// Ends the player's turn: it recomputes fjcnl and discards the whole of shoupaiList. For
    /// example, boci 5, maxnengliang 4 and jichunengliang 1 give 5 / 2 = 2 ≤ 3, so
    /// chengzhangnengliang is 2 and fjcnl is 3. When boci / 2 is over the cap, the previous
    /// chengzhangnengliang is kept.
    /// </summary>
    public void AllUse()
    {
        if (boci / 2 <= maxnengliang - jichunengliang)
        {
            chengzhangnengliang = boci / 2;
        }
        fjcnl = jichunengliang + chengzhangnengliang;

        // The count is taken once because each DiuQi(0) removes the front card; re-reading the
        // count would stop the loop halfway.
        int count = shoupaiList.ToArray().Length;
        for (int i = 0; i < count; i++)
        {



            DiuQi(0);
        }


    }

    public void testUseCard()
    {
        if (shoupaiList.ToArray().Length > 0)
        {
            UseCard(0);
        }
    }

    /// <summary>
    /// number indexes shoupaiList, and an invalid index throws from the array access. A yiChu card
    /// leaves every list and is killed only when atimesN is 0 or less. A xiaohao card goes through
    /// Xiaohao, and any other card goes to qipaiList.
    /// </summary>
    public void UseCard(int number)
    {
        BaseCard nowpai = shoupaiList.ToArray()[number];
        nowpai.canMove = false;
        nowpai.canDrag = false;
        if (nowpai.yiChu)
        {
            shoupaiList.Remove(nowpai);
            if (nowpai.atimesN <= 0)
            {
                nowpai.BeKill();
            }
        }

        else if (nowpai.xiaohao)
        {
            Xiaohao(nowpai);
        }

        else
        {
            Debug.Log("使用了" + nowpai.cardName);
            nowpai.chudu = 90;
            AddCardChild(nowpai, qpq.gameObject.transform);
            qipaiList.Add(nowpai);
            shoupaiList.Remove(nowpai);
        }
        // The remaining cards are laid out again only when the used card has an empty clickFun.
        if (nowpai.clickFun.Equals(""))
        {
            GetPositionList(shoupaiList);
        }


    }


    /// <summary>
    /// Runs the card's "Xiaohao" + cardClassName method with a one-element argument array whose
    /// item is null. It counts the use in BaseCard.xiaohaoshu and then moves the card to
    /// xiaohaoList.
    /// </summary>
    public void Xiaohao(BaseCard nowpai)
    {
        nowpai.Runfun("Xiaohao" + nowpai.cardClassName, new object[1]);
        BaseCard.xiaohaoshu++;
        // The extra draws happen while the used card is still in shoupaiList, so the layouts
        // computed by Choupai still include it.
        Choupai(xiaohaochoupai);
        AddCardChild(nowpai, xhq.gameObject.transform);
        xiaohaoList.Add(nowpai);
        shoupaiList.Remove(nowpai);
    }

    /// <summary>
    /// Unlike UseCard, a yiChu card is always killed here whatever its atimesN; any other card goes
    /// to qipaiList. number must be a valid index, or the array access throws.
    /// </summary>
    public void DiuQi(int number)//放弃使用第number张卡，number=1代表第二张牌
    {
        BaseCard nowpai = shoupaiList.ToArray()[number];
        nowpai.canMove = false;
        nowpai.canDrag = false;
        if (nowpai.yiChu)
        {
            shoupaiList.Remove(nowpai);
            nowpai.BeKill();
        }
        else
        {
            AddCardChild(nowpai, qpq.gameObject.transform);
            qipaiList.Add(nowpai);
            nowpai.chudu = 90;
            shoupaiList.Remove(nowpai);
        }
        GetPositionList(shoupaiList);
    }
    /// <summary>
    /// Shuffles qipaiList, appends it in that order to the end of choupaiList, locks drag and move,
    /// reparents the cards under cpq and empties qipaiList. An empty qipaiList changes nothing.
    /// </summary>
    public void QipaiXipaiToChoupai()
    {
        if (qipaiList.ToArray().Length > 0)
        {
            ShuffleList(qipaiList);
            foreach (BaseCard b in qipaiList)
            {
                choupaiList.Add(b);
                b.canMove = false;
                b.canDrag = false;
                AddCardChild(b, cpq.gameObject.transform);
            }
            qipaiList.Clear();


        }
    }

    /// <summary>
    /// Kills every non-null ally through a snapshot, then empties the list.
    /// </summary>
    public void ClearMyCharacterList()
    {

        Character[] cs = myCharacterList.ToArray();
        for (int i = 0; i < cs.Length; i++)
        {
            if (cs[i] != null)
            {
                cs[i].BeKill(0.01f);
            }
        }
        myCharacterList.Clear();
    }

    /// <summary>
    /// Resets everything for a new run and opens the first dialog. It must run before any fight,
    /// because it creates myCharacter, myStateList, myStateDataList and md, and it sets the static
    /// references BaseCard.cm and StateDataItem's manager to this instance.
    /// </summary>
    public void StartGame()
    {

        jianji.xiaohao = false;
        cengshu = 1;
        zhangshu = 1;
        jieshuHuifu = 0;
        xiaohaochoupai = 0;
        fighting = false;
        jingtoutexiao = false;
        if (nowPanel != null)
        {
            nowPanel.Hide();
        }
        fanhuijian.Hide();
        doSomethingPanel.Hide();
        if (commonTree == null)
        {
            commonTree = new CommonTree();
        }
        InitGameXishu();//先初始化系数
        commonBaojilv = 0;
        maxnengliang = 4;
        commonBaojishanghan = 0;
        // The static BaowuItem list is killed item by item and then cleared below, so no item
        // carries into the new run.
        foreach(BaowuItem bi in BaowuItem.baowuItemList)
        {
            bi.Bekill();
        }
        renkoujishu = 4;
        BaowuItem.baowuItemList.Clear();
        MTools.GetYuanPosition(new Vector2(0, 0), 10f, 60f);
        heiban.Show();
        renkou = renkoujishu;


        heiban.FadeInAndOut();


        // Keeps the boci setter inert until StartFight raises this to 0.
        enemyLevel = -1;
        

        isCamera = false;
        ForcusOver();
        chengshu = 0;
        jingyingcengshu = 0;
        deleteNumber = 0;
        jichunengliang = 1;
        addJichunengliang = 1;
        renkoujiacheng = 0;
        kaichangliliangGame = 0;
        commonLifeJiacheng = 0;
        thistimeExp = 0;
        nextNodeList = null;
        shijianPanel.LoadNewBaoWus();
        ClearMyCharacterList();
        PowerItem.LoadList();
        
        EnemyDataItem.InitList();
        EnemyData.InitEnemyData();
        beginId = 0;

        // LoadPaiKu must come first: it rebuilds cardList and paiku, and ClearEveryPaiQu then
        // kills whatever is left in the four fight lists.
        LoadPaiKu();
        ClearEveryPaiQu();
        Character[] cs = characterList.ToArray();
        int i = cs.Length;
        if (i > 0)
        {
            for (int m = i - 1; m >= 0; m--)
            {
                if (cs[m] != null)
                {
                    cs[m].BeKill();
                }
            }
            characterList.Clear();
        }

        Character[] mycs = myCharacterList.ToArray();
        int j = mycs.Length;
        if (i > 0)
        {
            for (j = mycs.Length - 1; j >= 0; j--)
            {
                if (mycs[j] != null)
                {
                    mycs[j].BeKill();
                }
            }
            myCharacterList.Clear();
        }
        // The old player unit loses its xuetiao link before it is killed; a fresh one is
        // instantiated from baseCharactor below.
        if (myCharacter != null)
        {
            myCharacter.xuetiao = null;
            myCharacter.BeKill();
        }
        InitMyData();
        // Each run gets its own clone of the stateList prefab for the player, so states from the
        // previous run are not carried over.
        myStateList = stateList.CloneSelf();
        myStateList.SetPosition(new Vector2(-20, -10));
        StateDataItem.GetCardManager(this);
        BaseCard.cm = this;
        myStateDataList = new List<StateDataItem>();
        myCharacter = Instantiate(baseCharactor);
        myCharacter.cTall = 25f;
        myCharacter.baojilv = 0;
        myCharacter.stateDataList = myStateDataList;
        myCharacter.stateList = myStateList;
        myCharacter.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("enemy/xiaokeai", typeof(Sprite)) as Sprite;

        StartGameHide();

        // The ButtonManager is created on the first run only, and its cm is filled only when
        // empty.
        if (buttonManager == null)
        {

            buttonManager = new ButtonManager();
            if (buttonManager.cm == null)
            {
                buttonManager.cm = this;
            }
        }
        else
        {
            if (buttonManager.cm == null)
            {
                buttonManager.cm = this;
            }
        }



        if (buttonManager != null)
        {
            // Five option cards are instantiated and appended to the static ButtonManager.list on
            // every call to this method, and they are hidden straight after.
            for (int m = 0; m < 5; m++)
            {
                XuanXiangKa buttonXuanxiangka = Instantiate(xuanXiangKa);
                AddCardChild(buttonXuanxiangka, xxkCon.transform);
                buttonXuanxiangka.SetPosition(xuanXiangKa.tPosition);
                ButtonManager.list.Add(buttonXuanxiangka);

            }
        }

        buttonManager.HideXuanxiangka();


        shoupaishujishu = 4;

        // Starting draw size: shoupaishujishu is set to 4 and copied into shoupaishu, which
        // StartFight uses for its opening draw.
        shoupaishu = shoupaishujishu;

        mapPanel.createMap(5);

        CloseAllPaiQu();
        duihuakuang.Show();
        kaishidexuanze = new string[] { "shibing", "Shouhu", "Guao","WuqiMujian"};
        MTools.ChangeImage(huabu.gameObject, "jiandunhuabu");
        List<CommonData2> cdList = new List<CommonData2>();
        cdList.Add(new CommonData2("Shibing", "士兵"));
        cdList.Add(new CommonData2("Kaishiyouxi", "开始游戏"));
        heroName = "shibing";
        duihuakuang.GetButtons(cdList.ToArray());



    }

    /// <summary>
    /// Opens the map for the next step. The first call activates the last map row; an empty
    /// nextNodeList either reports the final win when zhangshu equals zuizhongzhangshu or builds a
    /// new map for the next chapter; otherwise cengshu rises by one.
    /// </summary>
    public void KaiqiZhengcheng()
    {
        if (nextNodeList == null)
        {
            if (MapPanel.mapData.Length == 0)
            {
                Debug.Log("hehe");
            }
            else
            {
                mapPanel.JihuoRow(MapPanel.mapData.Length - 1);
                quanpingPanel.DuanzanShow("章节开始", 1.3f);
                Debug.Log("章节 " + zhangshu + "   层数 " + cengshu);
            }
        }
        else
        {
            Debug.Log("nextNodeList.ToArray ().Length" + nextNodeList.ToArray().Length);
            if (nextNodeList.ToArray().Length == 0)
            {
                if (zuizhongzhangshu == zhangshu)
                {
                    // This path returns before mapPanelContainer.Show, so no map opens after the
                    // final win.
                    quanpingPanel.DuanzanShow("你赢得了最终的胜利！", 1.3f);
                    return;
                }
                else
                {
                    zhangshu++;
                    mapPanel.createMap(5);
                    mapPanel.JihuoRow(MapPanel.mapData.Length - 1);
                    cengshu = 1;
                    quanpingPanel.DuanzanShow("章节开始", 1.3f);
                    Debug.Log("章节 " + zhangshu + "   层数 " + cengshu);
                }

            }
            else
            {

                cengshu++;
                Debug.Log("章节 " + zhangshu + "   层数 " + cengshu);
            }

            // Marks every reachable node with isDaxiao before the map is shown.
            foreach (MapNode mn in nextNodeList)
            {
                mn.mni.isDaxiao = true;
            }
        }

        mapPanelContainer.Show();
    }

    /// <summary>
    /// Sends the main menu up to (0, 1500) and the start button out to (2000, -175). Each object
    /// then moves itself from these movement settings; StartGameShow uses the same settings to
    /// bring them back on screen.
    /// </summary>
    public void StartGameHide()
    {

        zhuCaidan.jianbian = 500f;
        zhuCaidan.tPosition = new Vector2(0, 1500);
        zhuCaidan.moveSpeed = 10000;
        zhuCaidan.wucha = 150;
        zhuCaidan.moveWay = "s";
        zhuCaidan.canMove = true;
        startGameButton.jianbian = 1000;
        startGameButton.tPosition = new Vector2(2000, -175f);
        startGameButton.moveSpeed = 8000;
        startGameButton.wucha = 150;
        startGameButton.moveWay = "s";
        startGameButton.canMove = true;
    }

    public void StartGameShow()
    {
        zhuCaidan.jianbian = 500f;
        zhuCaidan.tPosition = new Vector2(0, 0);
        zhuCaidan.moveSpeed = 10000;
        zhuCaidan.wucha = 150;
        zhuCaidan.moveWay = "s";
        zhuCaidan.canMove = true;
        startGameButton.jianbian = 1000;
        startGameButton.tPosition = new Vector2(0, -335);
        startGameButton.moveSpeed = 8000;
        startGameButton.wucha = 150;
        startGameButton.moveWay = "s";
        startGameButton.canMove = true;
    }

    /// <summary>
    /// Adds a fresh instance of every cardList card to choupaiList, each keeping a reference to its
    /// source in yuanCard. Then every card in choupaiList is locked and put under cpq; StartFight
    /// calls this after the list has been emptied.
    /// </summary>
    public void ChiyouCloneToChoupai()
    {
        foreach (BaseCard bc in cardList)
        {
            BaseCard newcard = Instantiate(bc);
            newcard.yuanCard = bc;
            choupaiList.Add(newcard);
        }

        foreach (BaseCard b in choupaiList)
        {
            b.canMove = false;
            b.canDrag = false;
            AddCardChild(b, cpq.gameObject.transform);
        }
    }

    /// <summary>
    /// Only empties the four card lists; the card objects were already reparented under lajixiang
    /// by StartFight. Units of both teams are killed with a delay argument of 0.05.
    /// </summary>
    public void ClearAboutFight()
    {
        shoupaiList.Clear();
        xiaohaoList.Clear();
        qipaiList.Clear();
        choupaiList.Clear();

        Character[] mycs = myCharacterList.ToArray();
        int j = mycs.Length;
        for (j = mycs.Length - 1; j >= 0; j--)
        {
            if (mycs[j] != null)
            {
                mycs[j].BeKill(0.05f);
            }
        }


        Character[] cs = characterList.ToArray();

        for (int i = 0; i < cs.Length; i++)
        {
            if (cs[i] != null)
            {
                cs[i].BeKill(0.05f);
            }
        }
    }

    /// <summary>
    /// Shuffles a copy and writes it back into the same list object, which it also returns, so
    /// callers may ignore the return value.
    /// </summary>
    public List<BaseCard> ShuffleList(List<BaseCard> list)
    {
        BaseCard[] bl = list.ToArray();

        for (int i = 0; i < bl.Length; i++)
        {
            Shuffle(bl, i);
        }
        list.Clear();
        for (int i = 0; i < bl.Length; i++)
        {
            list.Add(bl[i]);
        }

        return list;

    }
    /// <summary>
    /// One pass swaps each position with a random index over the whole array; ShuffleList runs as
    /// many passes as there are cards. The num argument is not read.
    /// </summary>
    void Shuffle(BaseCard[] cards, int num)

    {
        for (int i = 0; i < cards.Length; i++)

        {
            BaseCard temp = cards[i];
            int randomIndex = UnityEngine.Random.Range(0, cards.Length);
            cards[i] = cards[randomIndex];
            cards[randomIndex] = temp;

        }

    }
    /// <summary>
    /// SetParent keeps the world position, and SetNativeSize needs an Image component, so every
    /// object passed here, including BaowuItem and XuanXiangKa, must have one.
    /// </summary>
    public void AddCardChild(MonoBehaviour c, Transform parent)
    {
        c.gameObject.transform.SetParent(parent);
        c.transform.Rotate(new Vector3());
        c.GetComponent<Image>().SetNativeSize();
    }



    /// <summary>
    /// Fans the cards out by angle, 4 degrees apart around 90. With 5 cards, i = 0..4 gives chudu
    /// 98, 94, 90, 86, 82. That angle goes to MTools.GetYuanPosition with (0, -1600) and 1600, and
    /// the first returned point becomes cPosition.
    /// </summary>
    public void GetPositionList(List<BaseCard> list)
    {
        int count = list.ToArray().Length;

        for (int i = 0; i < count; i++)
        {

            list[i].chudu = 90 - ((i - (count - 1.0f) / 2) * 4);
            list[i].cPosition = MTools.GetYuanPosition(new Vector2(0, -1600), 1600f, list[i].chudu)[0];

        }




    }

    
    /// <summary>
    /// A flat row 200 apart and centred on 0, with every chudu at 90. Three cards get x = -200, 0
    /// and 200.
    /// </summary>
    public void GetPositionListChanggui(List<BaseCard> list)
    {
        Debug.Log("常规list");
        int count = list.ToArray().Length;

        for (int i = 0; i < count; i++)
        {

            list[i].chudu = 90;
            list[i].cPosition = new Vector2((i - (count - 1.0f) / 2) * 200, 0f);

        }


    }

    /// <summary>
    /// Computes gold and experience and offers reward buttons by nowXuanze. Random.Range(1, 6)
    /// gives 1–5, and Random.Range(0, enemyLevel) gives 0 to enemyLevel - 1, or 0 when enemyLevel
    /// is 0. At enemyLevel 3 the base price is 24 to 30, plus 20 for "jingying" or 60 for "boss".
    /// </summary>
    public void JieshuZhandou()
    {
        price = 20 + enemyLevel + UnityEngine.Random.Range(1, 6) + UnityEngine.Random.Range(0, enemyLevel);
        duihuakuang.Show();
        if (nowXuanze.Equals("jingying"))
        {
            price += 20;
            thistimeExp += 50 + enemyLevel * 3;
            duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("XuanpaiS", "选牌"), new CommonData2("GetMoney", "获得金币"));
            MTools.ChangeImage(huabu.gameObject, "shenglibu");
            needLoad = true;
                    }
        else if (nowXuanze.Equals("guaiwu"))
        {
            // One of three fixed button sets is picked, with n from 0 to 2; only the fourth button
            // differs between them.
            int n = UnityEngine.Random.Range(0, 3);
            thistimeExp += 20 + enemyLevel;
            if (n == 0)
            {
                duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("Xuanpai", "选牌"), new CommonData2("GetMoney", "获得金币"), new CommonData2("GetCommonWuqipai", "发现一件武器"));

        }
            else if (n == 1)
            {
                duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("Xuanpai", "选牌"), new CommonData2("GetMoney", "获得金币"), new CommonData2("DeleteCardCommon", "移除卡牌"));

            }
            else 
            {
                duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("Xuanpai", "选牌"), new CommonData2("GetMoney", "获得金币"), new CommonData2("Yingxiongxunlian", "提升英雄体质"));
            }
            MTools.ChangeImage(huabu.gameObject, "shenglibu");
        }
        else if (nowXuanze.Equals("dilao"))
        {

            thistimeExp += 20 + enemyLevel;
            duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("Xuanpai", "选牌"), new CommonData2("CommonGuyong", "流浪佣兵"));
            MTools.ChangeImage(huabu.gameObject, "shenglibu");

            
        }
        else if (nowXuanze.Equals("boss"))
        {
            price += 60;
            thistimeExp += 20 + enemyLevel;
            duihuakuang.GetButtons(new CommonData2("Qicheng", "启程"), new CommonData2("Xuanpai", "选牌"), new CommonData2("GetMoney", "获得金币"));
            MTools.ChangeImage(huabu.gameObject, "shenglibu");


        }


    }

    public void CardRun(List<BaseCard> list)
    {

    }

    /// <summary>
    /// Builds the six animation sprite paths from the name. For example, "wushi" gives
    /// "enemy/wushi/wushi1" for idleres up to "enemy/wushi/wushi6" for dieres. It also marks the
    /// unit alive.
    /// </summary>
    public static void LoadCharacterData(string dataName, Character c)
    {
        c.isAlive = true;
        c.characterName = dataName;
        c.idleres = "enemy/"+dataName + "/" + dataName + "1";
        c.yubeires = "enemy/" + dataName + "/" + dataName + "2";
        c.attackres = "enemy/" + dataName + "/" + dataName + "3";
        c.qidaores = "enemy/" + dataName + "/" + dataName + "4";
        c.shoushangres = "enemy/" + dataName + "/" + dataName + "5";
        c.dieres = "enemy/" + dataName + "/" + dataName + "6";


    }


    /// <summary>
    /// Swaps two units of the same team in their list and in the pre/next chain; the list is chosen
    /// by c1's team. Swapping a unit with itself returns at once. Example: [A, B, C, D] with A and
    /// C becomes [C, A, B, D] and then [C, B, A, D].
    /// </summary>
    public void ChangCharacterPosition(Character c1, Character c2, bool isPailie = false)
    {
        List<Character> list = null;
        if(c1.teamN == 0)
        {
            list = characterList;
        }
        else
        {
            list = myCharacterList;
        }
        int n1 = list.IndexOf(c1);
        int n2 = list.IndexOf(c2);
        int smallIndex = n1;
        int bigIndex = n2;
        Character smallCharacter = c1;
        Character bigCharacter = c2;
        if (n1 > n2)
        {
            smallCharacter = c2;
            bigCharacter = c1;
            smallIndex = n2;
            bigIndex = n1;
        }
        else if (n1 == n2)
        {
            return;
        }

        list.Remove(bigCharacter);
        list.Insert(smallIndex, bigCharacter);
        list.Remove(smallCharacter);
        list.Insert(bigIndex, smallCharacter);


        // Neighbours: the two units point at each other, and only the outer links preS.next and
        // nextB.pre need updating.
        if (bigIndex - smallIndex == 1)
        {
            Character preS = smallCharacter.preCharacter;
            Character preB = bigCharacter.preCharacter;
            Character nextS = smallCharacter.nextCharater;
            Character nextB = bigCharacter.nextCharater;
            smallCharacter.preCharacter = nextS;
            smallCharacter.nextCharater = nextB;
            bigCharacter.preCharacter = preS;
            bigCharacter.nextCharater = preB;
            if (preS != null)
            {
                preS.nextCharater = bigCharacter;
            }
            if (nextB != null)
            {
                nextB.preCharacter = smallCharacter;
            }
        }
        else
        {
            Character preS = smallCharacter.preCharacter;
            Character preB = bigCharacter.preCharacter;
            Character nextS = smallCharacter.nextCharater;
            Character nextB = bigCharacter.nextCharater;
            smallCharacter.preCharacter = preB;
            smallCharacter.nextCharater = nextB;
            bigCharacter.preCharacter = preS;
            bigCharacter.nextCharater = nextS;
            if (preS != null)
            {
                preS.nextCharater = bigCharacter;
            }
            if (nextB != null)
            {
                nextB.preCharacter = smallCharacter;
            }
            nextS.preCharacter = bigCharacter;
            preB.nextCharater = smallCharacter;


        }

        // When asked, the team is laid out again so the new order shows on screen.
        if (isPailie == true)
        {
            if(c1.teamN == 0)
            {
                RolePailie();
        }
            else
            {
                OurRolePaiLie();
            }

        }

    }

    /// <summary>
    /// Spawns an enemy with default stats (40 life, 2 damage) before EnemyData.LoadEnemy runs. It
    /// links the unit after the last enemy and before the first ally, then moves it to index pn and
    /// lays the row out again.
    /// </summary>
    public Character MakeRole(string enemyname, int pn = -1, bool isShengCheng = false)
    {

        Character c = Instantiate(baseCharactor);
        Xuetiao xt = Instantiate(baseXuetiao);
        xt.c = c;
        xt.gameObject.transform.SetParent(xuetiaoContainer.gameObject.transform);
        c.xuetiao = xt;
        c.gameObject.SetActive(true);
        c.maxLife = 40;
        c.nowLife = 40;
        c.damage = 2;
        c.roleId = beginId + "";
        c.nextCharater = null;
        c.stateList = stateList.CloneSelf();
        c.stateList.InitItemList();
        c.stateList.yuBei.c = c;
        c.characterManager = new CharacterManager(this, c);
        c.cp = new CharacterPower(this, c);
       LoadCharacterData(enemyname, c);
        // -999 is the default; the boci setter overwrites it with the table's daojishi for spawned
        // enemies.
        c.daojishi = -999;
        EnemyData.LoadEnemy(c);
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.idleres, (typeof(Sprite)))as Sprite;
        if(c.teamN == 0)
        {
            c.stateList.zhuangbeiPanel.gameObject.SetActive(false);
        }
        beginId++;
        int count = characterList.ToArray().Length;
        int mycount = myCharacterList.ToArray().Length;

        // The first enemy made becomes roleTurn. Each enemy is chained before myCharacterList[0],
        // so the enemy segment always leads into the allied one.
        if (count != 0)
        {
            characterList.ToArray()[count - 1].nextCharater = c;
            c.preCharacter = characterList.ToArray()[count - 1];
            if (mycount > 0)
            {
                c.nextCharater = myCharacterList[0];
                myCharacterList[0].preCharacter = c;
            }

        }
        else
        {
            roleTurn = c;
            c.preCharacter = null;
            if (mycount > 0)
            {
                c.nextCharater=myCharacterList[0];
                myCharacterList[0].preCharacter = c;
            }
        }
        characterList.Add(c);
        c.gameObject.transform.position = new Vector2(0, 0);
        c.firstPailie = false;
        // With pn -1 the loop never runs, because n starts at -1, and the unit stays last. With pn
        // 1 and the unit at index 3, it swaps to 2 and then to 1, where n equals pn and the loop
        // stops.
        int n = -1;
        while (n != pn)
        {
            int np = characterList.IndexOf(c);
            n = np - 1;
            ChangCharacterPosition(c, characterList.ToArray()[np - 1]);
        }





        RolePailie(isShengCheng);

        return c;
    }

    /// <summary>
    /// Spawns an ally and then adds each bc.jiacheng entry to the public int field it names,
    /// parsing cInfo as an integer. For example, an entry with field "damage" and value "3" raises
    /// 2 to 5. A non-integer cInfo makes int.Parse throw.
    /// </summary>
    public Character MakeOurRole(string ourName, int pn,BaseCard bc)
    {



        Character c = MakeOurRole(ourName, pn);


        foreach(CommonData2 cd in bc.jiacheng)
        {

            int n = (int)MTools.GetFieldFromString(c, cd.cName);
            n += int.Parse(cd.cInfo);
            c.GetType().GetField(cd.cName).SetValue(c, n);

        }
        c.ResetAllP();










        return c;

    }





        /// <summary>
        /// Spawns an ally at index pn of myCharacterList, optionally overriding its renkou, and
        /// adds that renkou to nowrenkou. The chain links are set from the list before the insert,
        /// so pn must be between 0 and the current count.
        /// </summary>
        public Character MakeOurRole(string ourName, int pn, int renkou = -1)
    {

        Character c = Instantiate(baseCharactor);
        Xuetiao xt = Instantiate(baseXuetiao);
        xt.c = c;
        xt.gameObject.transform.SetParent(xuetiaoContainer.gameObject.transform);
        c.xuetiao = xt;
        c.gameObject.SetActive(true);
        c.maxLife = 40;
        c.nowLife = 40;
        
        c.roleId = beginId + "";
        c.nextCharater = null;
        c.stateList = stateList.CloneSelf();
        c.stateList.InitItemList();
        c.stateList.yuBei.c = c;
        c.characterManager = new CharacterManager(this, c);
        c.cp = new CharacterPower(this, c);
        LoadCharacterData(ourName, c);
        c.daojishi = -999;
        EnemyData.LoadEnemy(c);
        if (renkou != -1)
        {
            c.renkou = renkou;
        }
        nowrenkou += c.renkou;
        c.teamN = 1;
        c.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(c.idleres, (typeof(Sprite))) as Sprite;
        beginId++;
        int count = myCharacterList.ToArray().Length;
        int allcount = characterList.ToArray().Length;

        // Cases: first ally with no enemies becomes roleTurn; first ally after enemies follows the
        // last enemy; pn equal to the count appends after the last ally; pn 0 goes between the
        // last enemy and the current first ally; any other pn goes between pn - 1 and pn.
        if(count == 0 && pn == count)
        {
            if(allcount == 0)
            {
                roleTurn = c;
                c.preCharacter = null;
                


            }
            else
            {
                characterList.ToArray()[allcount - 1].nextCharater = c;
                c.preCharacter = characterList.ToArray()[allcount - 1];
            }
        }
        else if (count != 0 && pn == count)
        {
            myCharacterList.ToArray()[count - 1].nextCharater = c;
            c.preCharacter = myCharacterList.ToArray()[count - 1];
        }  
        else if(pn == 0)
        {
            if(allcount == 0)
            {

            }
            else
            {
                characterList.ToArray()[allcount-1].nextCharater = c;
                c.preCharacter = characterList.ToArray()[allcount-1];
            }
            myCharacterList.ToArray()[0].preCharacter = c;
            c.nextCharater = myCharacterList.ToArray()[0];
        }
        else
        {
            myCharacterList.ToArray()[pn - 1].nextCharater = c;
            c.nextCharater = myCharacterList.ToArray()[pn];
            c.preCharacter = myCharacterList.ToArray()[pn - 1];
            myCharacterList.ToArray()[pn].preCharacter = c;
        }
        myCharacterList.Insert(pn, c);




        c.gameObject.transform.position = new Vector2(0, 0);







        OurRolePaiLie();

        return c;
    }

    public void OurRolePaiLie()
    {
        int count = myCharacterList.ToArray().Length;
        // Start x for the allied row, the mirror of RolePailie. The spacing is 6 + 14/count. With
        // 2 units that is 13, so x = -((0 - 13/2) + 22) = -15.5, and each next unit sits 13
        // further left. With count 0 the loop never runs, so the division by zero yields no
        // position.
        float x = -( (0 - ((6 + 14f / count) * (count - 1)) / 2) + 22);

        int j = 0;


        // Units get sortingOrder by index. aPosition lies 14 to the right of each ally, and the
        // facing enemy offset in RolePailie is -14. Each unit's SetYuBei is refreshed from its
        // current action.
        foreach (Character c1 in myCharacterList)
        {
            if (!c1.firstPailie)
            {
                c1.gameObject.transform.position = new Vector2(x, -10);
                c1.firstPailie = true;
            }

            c1.transform.DOMove(new Vector2(x, -10), 0.8f);
            c1.rolePosition = new Vector2(x, -10f);
            c1.GetComponent<SpriteRenderer>().sortingOrder = j;
            c1.aPosition = new Vector2(c1.rolePosition.x+14,c1.rolePosition.y);
            c1.tPosition = c1.rolePosition;
            x -= (6 + 14f / count);
            j++;
            c1.stateList.SetYuBei(c1.characterManager.getNowAct(), c1.characterManager.GetNowActNumber(),c1.atimesN);
        }
        




    }

    /// <summary>
    /// The card is put on the canvas at createPosition and held there for 0.3 s by a tween to its
    /// own position, then moved to position over 0.2 s. Only then is it reparented under tranform,
    /// keeping its world position, and scaled to half.
    /// </summary>
    public void ShowAndInsertPaiqu(BaseCard bc, Transform tranform, Vector2 position)
    {

        bc.GetComponent<RectTransform>().sizeDelta = new Vector2(375f, 510f);
        bc.transform.SetParent(canvas.transform);
        bc.transform.localPosition = bc.createPosition;
        var bcChangePosition = bc.transform.DOLocalMove(bc.createPosition, 0.3f).OnComplete(delegate
        {

        });
        var bcChangePosition2 = bc.transform.DOLocalMove(position, 0.2f);




        Sequence mySequence2 = DOTween.Sequence();
       mySequence2.Append(bcChangePosition);
       mySequence2.Append(bcChangePosition2).OnComplete(delegate
        {
            bc.transform.SetParent(tranform);
            bc.transform.DOScale(new Vector2(0.5f, 0.5f), 0.2f);


        });





    }

    /// <summary>
    /// Lays enemies out centred on x 22, with spacing 6 + 14 / count. For 3 units the spacing is
    /// about 10.67, so x is about 11.33, 22 and 32.67. A unit placed for the first time starts at
    /// its slot when isShengcheng is set, or at x 80 otherwise, and then tweens in over 0.8 s.
    /// </summary>
    public void RolePailie(bool isShengcheng = false)
    {
        int count = characterList.ToArray().Length;
        float x = (0 - ((6 + 14f / count) * (count - 1)) / 2) + 22;

        int j = 0;


        foreach (Character c1 in characterList)
        {
            if (!c1.firstPailie)
            {
                if (isShengcheng)
                {
                    c1.gameObject.transform.position = new Vector2(x, -10f);
                }
                else
                {
                    c1.gameObject.transform.position = new Vector2(80f, -10f);
                }
                c1.firstPailie = true;
            }
            c1.transform.DOMove(new Vector2(x, -10), 0.8f);
            c1.rolePosition = new Vector2(x, -10f);
            c1.GetComponent<SpriteRenderer>().sortingOrder = j;
            c1.aPosition = new Vector2(c1.rolePosition.x-14, c1.rolePosition.y);
            c1.tPosition = c1.rolePosition;
            x += (6 + 14f / count);
            j++;
            c1.stateList.SetYuBei(c1.characterManager.getNowAct(), c1.characterManager.GetNowActNumber(), c1.atimesN);
        }
    }

    /// <summary>
    /// Calls a public instance method of this class by name. A missing name makes GetMethod return
    /// null, and the Invoke then throws.
    /// </summary>
    public void Runfun(string funName, object[] args)
    {
        GetType().GetMethod(funName).Invoke(this, args);
    }

    public void Settings()
    {
        settingPanel.CommonShow();
    }

    public void SettingsFanhui()
    {
        settingPanel.CommonHide();
    }

    /// <summary>
    /// Returns from a game to the main menu: fighting is cleared, the game over and settings panels
    /// are hidden, and the menu is moved back in.
    /// </summary>
    public void SettingsZhucaidan()
    {
        fighting = false;
        gameOverPanel.Hide();
        StartGameShow();
        settingPanel.CommonHide();
    }


    /// <summary>
    /// Clears the offer screen (choices, option cards, dialog, event panel) and starts a fight. The
    /// choice area is then moved up to y 1500 out of view.
    /// </summary>
    public void ActByTurn()

    {
        heiban.Show();
        heiban.FadeInAndOut();
        ClearXuanPaiQu();
        buttonManager.HideXuanxiangka();
        duihuakuang.Hide();
        shijianPanel.CommonHide();
        StartFight();
        xuanPaiQu.GetComponent<RectTransform>().localPosition = new Vector2(0, 1500);
    }

    /// <summary>
    /// Uses MakeRole's default pn of -1, so the units are appended in array order.
    /// </summary>
    public void MakeSomeRole(string[] enemyNames)
    {
        for (int i = 0; i < enemyNames.Length; i++)
            {
                MakeRole(enemyNames[i]);
            }
    }

    /// <summary>
    /// Hides the card pile containers and panels; spq is not touched here.
    /// </summary>
    public void CloseAllPaiQu()
    {
        cpq.gameObject.SetActive(false);
        qpq.gameObject.SetActive(false);
        xhq.gameObject.SetActive(false);
        paikuContainer.gameObject.SetActive(false);
        beibaoPanelContainer.Hide();
        mapPanelContainer.Hide();
    }

    public void CreateMap()
    {
        mapPanel.createMap(5);
    }

    public void ClearMap()
    {
        mapPanel.ClearMap();
    }


        /// <summary>
        /// The map container is taken as showing while its local y is below 500: then it is hidden.
        /// Otherwise the other containers are closed first and the map is shown.
        /// </summary>
        public void HideMap()
        {
        if (mapPanelContainer.transform.localPosition.y < 500)
        {
            mapPanelContainer.Hide();
            }
            else
        {
                CloseAllPaiQu();
                mapPanelContainer.Show();
            }
    }

    public void Beibaoshow()
    {
        if (beibaoPanelContainer.transform.localPosition.y < 500)
        {
            beibaoPanelContainer.Hide();
            }
            else
            {
            CloseAllPaiQu();
            beibaoPanelContainer.Show();
        }
    }

    /// <summary>
    /// Lets the player pick cards from shoupaiList for the panel. An empty shoupaiList skips the
    /// panel and runs DelayFun at once. Only the "shoupaiqu" source moves the cards onto the panel;
    /// the prompt text is built from maxNumber.
    /// </summary>
    public void SelectCardSToDoSomething(string xingwei,bool isFixNumber,int maxNumber,string laiyuan)
    {
        if (shoupaiList.ToArray().Length == 0)
        {
            DelayFun();
        }
        else
        {
        doSomethingPanel.text.text = "请选择你要消耗的卡牌(" + maxNumber + "张)";
            BaseCard.clickList.Clear();
            doSomethingPanel.Show();
            if (laiyuan.Equals("shoupaiqu"))
            {

                GetPositionListChanggui(shoupaiList);
                doSomethingPanel.xingwei = xingwei;
                doSomethingPanel.laiyuan = laiyuan;
                foreach (BaseCard bc in shoupaiList)
                {
                    bc.canDrag = false;
                    bc.clickFun = "ChooseOrNo";
                    bc.canMove = false;
                    doSomethingPanel.gudingNum = isFixNumber;
                    doSomethingPanel.maxNumber = maxNumber;
                    AddCardChild(bc, doSomethingPanel.transform);

                }
            }
        }


    }

    /// <summary>
    /// Confirms the panel's selection. With gudingNum set, too few picked cards are rejected only
    /// while more cards are still available. For example, max 2 with 1 picked out of 3 is rejected,
    /// but 1 picked out of 1 is accepted. Picked cards go through Xiaohao, and the rest return to
    /// spq before DelayFun runs.
    /// </summary>
    public void ChehuiDoSomething()
    {
        if (doSomethingPanel.laiyuan.Equals("shoupaiqu"))
        {
            if (doSomethingPanel.gudingNum)
            {
                if(BaseCard.clickList.ToArray().Length<doSomethingPanel.maxNumber)
                {
                    if(shoupaiList.ToArray().Length > BaseCard.clickList.ToArray().Length)
                    {
                        tishiPanel.TishiShow("请选择足够的卡牌");
                        return;
                    }
                }
            }
            // Xiaohao removes each card from shoupaiList but not from clickList, so iterating
            // clickList here is not disturbed.
            foreach (BaseCard bc in BaseCard.clickList)
            {
                Xiaohao(bc);
            }
            GetPositionList(shoupaiList);
            doSomethingPanel.xingwei = "";
            doSomethingPanel.laiyuan = "";

            foreach (BaseCard bc in shoupaiList)
            {
                bc.canDrag = true;
                bc.clickFun = "";
                AddCardChild(bc, spq.transform);
            }
            DelayFun();
        }
        BaseCard.clickList.Clear();
        doSomethingPanel.Hide();
    }

    /// <summary>
    /// Runs the method stored by name on delayFunBaseCard. delayFun, delayFunArgs and
    /// delayFunBaseCard must all be set before this is reached.
    /// </summary>
    public void DelayFun()
    {
        Debug.Log(delayFun);
        delayFunBaseCard.Runfun(delayFun, delayFunArgs);
    }

    
}
