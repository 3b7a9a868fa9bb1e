/*
 * Holds one card's data and behaviour for a Unity card game: its stats, how it reacts to press,
 * hover, drag and click, and the effect code for the card kinds it can become. A kind is set up by
 * its Card<class>Init method, which fills the fields and loads the sprite through the
 * cardClassName setter. When the card is played, CardFun bumps static per-type counters and then
 * uses Runfun's reflection to run the public method named 'Card' plus the class name; summoning
 * goes through CardZhaohuan, which runs a 'Tebie' hook the same way. Static state is shared by
 * every card: the CardManager cm used throughout, the selection list clickList, the play counters
 * and beingDelete. Attack effects load atimes and targetCharacter and call MultipleAttack, which
 * reschedules itself every 0.2 seconds until atimes runs out. A long press calls MakeInfo, which
 * turns the cardInfoList tokens into the rich-text info panel.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The GameObject needs an Image, because the sprite, the selection tint and the drag dimming all
/// go through GetComponent&lt;Image&gt;(). The pointer and drag interfaces only receive calls when
/// a Unity EventSystem and a raycaster reach this object.
/// </summary>
public class BaseCard : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{

    /// <summary>
    /// Per-level values in 8 slots. Effect code reads slot (cardLevel - 1) * 4, so level 1 uses
    /// slot 0 and level 2 uses slot 4. MakeInfo's '[[damage' token, CommonBeHit and several direct
    /// hits read slot cardLevel - 1 instead, and the two agree only at level 1.
    /// </summary>
    public int[] damage;

    public static int damageJiachengForAll = 0;

    public static int lifeJiachengForAll = 0;

    /// <summary>
    /// Uses the same 8-slot layout as damage. GetDun, GetGedang and the shield effects read slot
    /// (cardLevel - 1) * 4, while the '[[dun' preview in MakeInfo reads slot cardLevel - 1.
    /// CardLianhuan reads slots 0 and 4 as the per-play growth of its damage.
    /// </summary>
    public int[] dun;

    /// <summary>
    /// Read in OnBeginDrag: true makes cm.ShowMubiao receive 1, and false makes it receive -1. Init
    /// methods for cards that act on our own units set it to true.
    /// </summary>
    public bool onlyOur;

    public bool onlyEnemy;

    public Vector2 createPosition;

    /// <summary>
    /// Added in CardZhaohuan on top of the base carry limit of 1, or of 2 for a unit whose zhiye
    /// already holds '[武器专家]'. Example: a '[武器专家]' unit with a bonus of 1 carries 3, so none of the
    /// three equipment frames is hidden.
    /// </summary>
    public int chengzaishangxianJiacheng;

    /// <summary>
    /// Uses the 8-slot layout. CardHuifumishu heals by slot (cardLevel - 1) * 4, and a '[[tizhi'
    /// token in MakeInfo shows slot cardLevel - 1 through MTools.GetFieldFromStringIntArr.
    /// </summary>
    public int[] tizhi;

    public int[] fali;

    /// <summary>
    /// Only the value 'qianpai' is tested, in the untargeted branch of MultipleAttack, where it
    /// makes each hit go to the front enemy. CardZhongren sets it, and nothing in this class clears
    /// it, so later untargeted chains on the same card object also go to the front.
    /// </summary>
    public string targetType;

    /// <summary>
    /// Uses the 8-slot layout. The poison effects add slot (cardLevel - 1) * 4 to the '毒' state,
    /// and the '[[gudingzhi' token shows slot cardLevel - 1 in the info text.
    /// </summary>
    public int[] gudingzhi;

    /// <summary>
    /// Counts the hits left in the current MultipleAttack chain. Effects load it from atimesN, or
    /// set it to 2 in CardYaohaidaji, and each pass of MultipleAttack takes one off. The chain ends
    /// when it is no longer above 0.
    /// </summary>
    public int atimes;

    /// <summary>
    /// Slot index that the summon effects pass to cm.MakeOurRole when this card puts a unit on the
    /// field.
    /// </summary>
    public int insertNumber;

    public BaseCard yuanCard;

    public int[] csn;

    public bool isAlive;

    public Text cardInfoUI;

    public Text cardNameUI;

    public Text CardCostUI;

    /// <summary>
    /// Shows the rolled shop price. The beBuy setter writes it, and BeBuyFun and OnPointerClick
    /// read it back with int.Parse, so while a card is for sale the text must stay a plain integer.
    /// </summary>
    public Text cardPriceUI;

    //卡片名称
    public int cardCost = 1;
    public string cardName = "剑击";
    /// <summary>
    /// Backing value for cardClassName. It keys the sprite path 'cards/&lt;name&gt;', the reflected
    /// 'Card&lt;name&gt;', 'Tebie&lt;name&gt;' and 'Card&lt;name&gt;Delay' methods, the EnemyData
    /// lookups in MakeInfo and the removals from bdb.infos and bw.info. Writing this field directly
    /// skips the sprite load that the property does.
    /// </summary>
    public string _cardClassName = "Jianji";
    //能力列表
    public string[] cardInfoList;
    //可防御量
    public int defense = 0;
    //卡片info
    public string cardInfo = "6伤害";

    /// <summary>
    /// Init methods fill this text, but the label at the foot of the info panel is built from
    /// CardType by getCardTypeName, not from this field.
    /// </summary>
    public string cardTypeName = "";

    /// <summary>
    /// Added to the summoned unit's characterManager.damage in CardZhaohuan. It is also added to
    /// the attack figure in the demon stat line of MakeInfo, so the preview and the summoned unit
    /// agree on it.
    /// </summary>
    public int damageJiacheng = 0;

    /// <summary>
    /// Added to both maxLife and nowLife of the summoned unit, together with cm.commonLifeJiacheng.
    /// MakeInfo adds this value, but not the cm bonus, to the life shown for a demon card.
    /// </summary>
    public int lifeJiacheng = 0;

    /// <summary>
    /// Added to the summoned unit's lifeHuifu in CardZhaohuan.
    /// </summary>
    public int lifeHuifu = 0;

    /// <summary>
    /// Number of hits per play. MultipleAttack effects copy it into atimes, and CardZhaohuan copies
    /// it to the unit when it is not 1. MakeInfo shows a '[[damage' value as 'NxM' when it is above
    /// 1. A value of 0, as in several skills, shows a plain number.
    /// </summary>
    public int atimesN = 1;

    public int hujia = 0;

    /// <summary>
    /// One of 'attack', 'skill', 'power', 'status' or 'demon' picks the counter in CardFun and the
    /// label in getCardTypeName. 'demon' also skips the pointing bar while dragging and adds the
    /// stat block in MakeInfo. Any other value counts nothing and gets an empty label.
    /// </summary>
    public string CardType = "";

    public int shoupaixvhao = 0;

    //缩放值
    public float suofangzhi = 0.5f;

    /// <summary>
    /// Backing field for isFree; set it through the property so the price label follows.
    /// </summary>
    public bool _isFree = false;

    private int moveSpeed = 1400;

    /// <summary>
    /// Level, starting at 1. Every array read subtracts 1 from it, so the card needs cardLevel of
    /// at least 1: with 0, reads such as damage[cardLevel - 1] use a negative index and throw.
    /// </summary>
    public int cardLevel = 0;

    /// <summary>
    /// While false, FixedUpdate sets the scale on every physics step. Dragging and releasing set it
    /// to true, which leaves the scale at its last value until something sets it back to false.
    /// </summary>
    public bool canMove = false;

    public bool _beBuy = false;

    /// <summary>
    /// Gates OnBeginDrag, OnDrag and OnEndDrag and the reset in OnPointerUp. A card with it false
    /// can instead become cm.tCard on hover when canBeChoose is set.
    /// </summary>
    public bool canDrag = false;

    /// <summary>
    /// When true, MakeInfo adds the '[消耗]' tag and uses one padding line for it.
    /// </summary>
    public bool xiaohao = false;

    /// <summary>
    /// Name of a public method on this card that OnPointerClick runs by reflection with no
    /// arguments, such as BeBuyFun or BeChooseFun. An empty string sends the click to the delete
    /// prompt when no fight is on.
    /// </summary>
    public string clickFun = "";

    /// <summary>
    /// Set on press and cleared on release or exit. The ShowCardInfo call scheduled 0.35 seconds
    /// after a press only shows the panel if this is still true then, so a quick tap shows nothing.
    /// </summary>
    public bool beShow = false;

    //卡牌偏移位置
    public Vector2 paipianyi = new Vector2(0f, 0f);

    /// <summary>
    /// With canMove false and Time.time past bigTime, FixedUpdate scales the card to 1.2. UpCard
    /// only spreads the hand while this is set, and dragging or releasing clears it.
    /// </summary>
    public bool isBig = false;

    public bool _beingChoose = false;

    /// <summary>
    /// Selection used by cm.doSomethingPanel. Setting true adds the card to clickList and tints it
    /// green only while clickList holds fewer than maxNumber cards; otherwise false is stored.
    /// Setting false removes the card and restores white. Example: with maxNumber 2 and two cards
    /// chosen, a third set to true stays unchosen.
    /// </summary>
    public bool beingChoose
    {
        get
        {
            return this._beingChoose;
        }
        set
        {
            if (value)
            {
                Debug.Log(BaseCard.clickList.ToArray().Length);
                // ToArray().Length here is the current count of clickList, checked before the add,
                // so the list can reach exactly maxNumber entries.
                if (BaseCard.clickList.ToArray().Length < BaseCard.cm.doSomethingPanel.maxNumber)
                {
                    BaseCard.clickList.Add(this);
                    base.GetComponent<Image>().color = new Color(0.5f, 1f, 0.5f);
                }
                else
                {
                    // Overwrites the incoming value so that the store below records the refusal,
                    // and the getter reports false.
                    value = false;
                }
            }
            else
            {
                // List.Remove returns false without error when the card is not in the list, so
                // clearing an unchosen card only resets its tint.
                BaseCard.clickList.Remove(this);
                base.GetComponent<Image>().color = new Color(1f, 1f, 1f);
            }
            this._beingChoose = value;
        }
    }

    /// <summary>
    /// Marks a temporary copy; CardJianji sets it on the card it creates. When a card with this
    /// flag finishes a MultipleAttack chain, the card destroys itself.
    /// </summary>
    public bool yiChu = false;

    /// <summary>
    /// When true, MakeInfo adds the '[首发]' tag and uses one padding line for it.
    /// </summary>
    public bool isGuyou = false;

    /// <summary>
    /// Base shop price. The beBuy setter shows a price rolled between 70% and 130% of it, and that
    /// rolled number, not this one, is what the buy paths charge.
    /// </summary>
    public int cardPrice = 0;

    public Vector3 _cPosition = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Compared with Time.time in FixedUpdate: an isBig card only grows to 1.2 once the clock is
    /// past this moment, and until then it stays at suofangzhi.
    /// </summary>
    public float bigTime = 0;

    /// <summary>
    /// List of CommonData2 entries. Cardshibing adds ('_damage', '10') on each play, and several
    /// demon Init methods replace it with a new empty list.
    /// </summary>
    public List<CommonData2> jiacheng = new List<CommonData2>();

    /// <summary>
    /// Lets OnPointerEnter make this card cm.tCard while it cannot be dragged. BeChooseFun clears
    /// it once the card has been picked.
    /// </summary>
    public bool canBeChoose = false;

    public object[] tmpArgs = new object[0];

    /// <summary>
    /// Counts the cards of each type that went through CardFun. The setter calls OptionChange only
    /// when the value rises by exactly 1, so resetting to 0 or jumping by 2 triggers nothing.
    /// Writing the public backing field directly also skips the hook.
    /// </summary>
    public static int attackNumber
    {
        get
        {
            return BaseCard._attackNumber;
        }
        set
        {
            // Example: going from 3 to 4 calls OptionChange('attack') before 4 is stored, so the
            // hooks run with the old value still in the field.
            if (value - BaseCard._attackNumber == 1)
            {
                BaseCard.OptionChange("attack");
            }
            BaseCard._attackNumber = value;
        }
    }

    public static int _attackNumber = 0;

    /// <summary>
    /// Same rule as attackNumber. OptionChangeIn acts only on 'attack', so 'skill' passes through
    /// it without changing any unit.
    /// </summary>
    public static int skillNumber
    {
        get
        {
            return BaseCard._skillNumber;
        }
        set
        {
            if (value - BaseCard._skillNumber == 1)
            {
                BaseCard.OptionChange("skill");
            }
            BaseCard._skillNumber = value;
        }
    }

    public static int _skillNumber = 0;

    /// <summary>
    /// Same rising-by-one rule; 'power' reaches OptionChangeIn but matches no branch there.
    /// </summary>
    public static int powerNumber
    {
        get
        {
            return BaseCard._powerNumber;
        }
        set
        {
            if (value - BaseCard._powerNumber == 1)
            {
                BaseCard.OptionChange("power");
            }
            BaseCard._powerNumber = value;
        }
    }

    public static int _powerNumber = 0;

    /// <summary>
    /// Same rising-by-one rule; status cards such as the Wuqi equipment count here.
    /// </summary>
    public static int statusNumber
    {
        get
        {
            return BaseCard._statusNumber;
        }
        set
        {
            if (value - BaseCard._statusNumber == 1)
            {
                BaseCard.OptionChange("status");
            }
            BaseCard._statusNumber = value;
        }
    }

    public static int _statusNumber = 0;

    /// <summary>
    /// Same rising-by-one rule; demon cards count here when they go through CardFun.
    /// </summary>
    public static int demonNumber
    {
        get
        {
            return BaseCard._demonNumber;
        }
        set
        {
            if (value - BaseCard._demonNumber == 1)
            {
                BaseCard.OptionChange("demon");
            }
            BaseCard._demonNumber = value;
        }
    }

    public static int _demonNumber = 0;

    /// <summary>
    /// Raised by one at the start of every CardFun, before the effect runs, so an effect sees a
    /// count that already includes its own card. CardYinxianjiaozha compares it with 1.
    /// </summary>
    public static int cardNumberPer = 0;

    //消耗的数量
    public static int xiaohaoshu = 0;

    /// <summary>
    /// Runs the type hook for every unit in cm.myCharacterList and then for every unit in
    /// cm.characterList. Each list is walked with foreach, so neither may gain or lose units while
    /// the hook runs, or the enumeration throws.
    /// </summary>
    public static void OptionChange(string cardType)
    {


        foreach (Character character in BaseCard.cm.myCharacterList)
        {
            BaseCard.OptionChangeIn(character, cardType);
        }
        foreach (Character character in BaseCard.cm.characterList)
        {
            BaseCard.OptionChangeIn(character, cardType);
        }
    }

    /// <summary>
    /// Acts only for 'attack'. A unit with a positive '暴躁' state gets a '力量' StateDataItem built
    /// from that amount, 1 and 0 with three end-time names, and then its state list is re-rendered
    /// for 'roleTurn'. Example: 暴躁 2 adds a 力量 entry of 2 for each attack card counted. Returns the
    /// same unit.
    /// </summary>
    public static Character OptionChangeIn(Character c, string cardType)
    {
        if (cardType.Equals("attack"))
        {
            int nowBaozao = c.stateList.GetStateByName("暴躁");
            if (nowBaozao > 0)
            {
                // The same three end-time names are used in CardZhaohuan. Card effects use
                // 'CardFun' instead of 'roleTurn' for their timed states.
                string[] endTimeType = new string[]
                {
                            "roleTurn",
                            "BeforeMyTurn",
                            "AfterMyTurn"
                };
                c.stateDataList.Add(new StateDataItem("力量", nowBaozao, 1, 0, c, endTimeType));
                c.stateList.RendList(c, "roleTurn");
            }
        }
        return c;
    }

    /// <summary>
    /// Setting it also swaps the Image sprite for the Resources asset 'cards/&lt;value&gt;'. If no
    /// Sprite exists at that path, Resources.Load returns null and the Image is left without a
    /// sprite.
    /// </summary>
    public string cardClassName
    {
        get
        {
            return this._cardClassName;
        }
        set
        {
            base.GetComponent<Image>().sprite = (Resources.Load("cards/" + value, typeof(Sprite)) as Sprite);
            this._cardClassName = value;
        }
    }

    /// <summary>
    /// Turning it on rolls a shop price and shows it on cardPriceUI; turning it off blanks and
    /// hides the label. Each set to true rolls again, so the shown price can change while the card
    /// is on offer.
    /// </summary>
    public bool beBuy
    {
        get
        {
            return this._beBuy;
        }
        set
        {
            if (value)
            {
                // Random.Range with floats includes both ends, and Mathf.Round sends halves to the
                // even integer. Example: cardPrice 10 gives 7 to 13; cardPrice 125 gives 87.5 to
                // 162.5, shown as 88 to 162.
                int price = (int)Mathf.Round(UnityEngine.Random.Range(this.cardPrice * 0.7f, this.cardPrice * 1.3f));
                this.cardPriceUI.gameObject.SetActive(true);
                this.cardPriceUI.GetComponent<Text>().text = price.ToString();
            }
            else
            {
                // After this the label text is empty. BeBuyFun and OnPointerClick parse it with
                // int.Parse, so they must only run while beBuy is on.
                this.cardPriceUI.GetComponent<Text>().text = "";
                this.cardPriceUI.gameObject.SetActive(false);
            }
            this._beBuy = value;
        }
    }

    /// <summary>
    /// Tweens the local position over 0.4 seconds with DOTween. The stored value changes at once,
    /// so the getter returns the destination even while the card is still moving.
    /// </summary>
    public Vector3 cPosition
    {
        get
        {
            return this._cPosition;
        }
        set
        {
            base.transform.DOLocalMove(value, 0.4f, false);
            this._cPosition = value;
        }
    }

    /// <summary>
    /// Starts at half scale, the same as the default suofangzhi, so the card does not jump before
    /// FixedUpdate first runs. The Vector2 becomes a Vector3 with z 0.
    /// </summary>
    protected void Awake()
    {
        base.transform.localScale = new Vector2(0.5f, 0.5f);
    }

    public float _chudu = 0f;

    /// <summary>
    /// Angle in degrees. The card is turned to value - 90 about z over 0.3 seconds, so 90 leaves it
    /// upright and 100 tilts it by 10 degrees. The getter returns the target angle at once.
    /// </summary>
    public float chudu
    {
        get
        {
            return this._chudu;
        }
        set
        {
            base.transform.DOLocalRotate(new Vector3(0f, 0f, value - 90f), 0.3f, RotateMode.Fast);
            this._chudu = value;
        }
    }

    /// <summary>
    /// A free card hides its price label. OnPointerClick then skips the gold deduction, but it
    /// still parses the label and needs the price to be no more than gold.
    /// </summary>
    public bool isFree
    {
        get
        {
            return this._isFree;
        }
        set
        {
            if (value)
            {
                this.cardPriceUI.gameObject.SetActive(false);
            }
            else
            {
                this.cardPriceUI.gameObject.SetActive(true);
            }
            this._isFree = value;
        }
    }







    /// <summary>
    /// Unit hit by MultipleAttack. Attack effects set it before starting a chain, and
    /// MultipleAttack may replace it with a random enemy or the front enemy depending on isZhixiang
    /// and targetType.
    /// </summary>
    public Character targetCharacter;

    public void BeChooce()
    {
        // Makes this card cm.tCard without touching beingChoose or clickList.
        BaseCard.cm.tCard = this;
    }

    public void MoveToPosition(Vector3 v3)
    {

    }

    public void JijiangXiaohao()
    {
        Debug.Log("即将消耗...");
    }

    /// <summary>
    /// Toggles the selection and keeps cm.tCard in step. Deselecting clears tCard. Selecting sets
    /// tCard before the beingChoose setter runs, so tCard points at this card even when clickList
    /// is full and the selection is refused.
    /// </summary>
    public void ChooseOrNo()
    {
        if (this.beingChoose)
        {
            this.beingChoose = false;
            BaseCard.cm.tCard = null;
        }
        else
        {
            BaseCard.cm.tCard = this;
            this.beingChoose = true;
        }
    }

    /// <summary>
    /// Plays the card on unit c. The counters rise before the effect, so a rise of one fires the
    /// OptionChange hooks first and the effect sees counts that include this card. Afterwards every
    /// enemy's stateList.SetYuBei is refreshed from its manager's current action, its action number
    /// and atimesN. The method is virtual, so a subclass can replace the whole sequence.
    /// </summary>
    public virtual void CardFun(Character c)
    {

        BaseCard.cardNumberPer += 1;
        if (this.CardType.Equals("attack"))
        {
            BaseCard.attackNumber += 1;
        }
        else if (this.CardType.Equals("skill"))
        {
            BaseCard.skillNumber += 1;
        }
        else if (this.CardType.Equals("power"))
        {
            BaseCard.powerNumber += 1;
        }
        else if (this.CardType.Equals("status"))
        {
            BaseCard.statusNumber += 1;
        }
        else if (this.CardType.Equals("demon"))
        {
            BaseCard.demonNumber += 1;
        }

        // Reflected effect call. For class 'Jianji' this runs CardJianji(c); a class with no
        // matching public method only logs. The effect's own timed work, such as later
        // MultipleAttack passes, continues after CardFun returns.
        this.Runfun("Card" + cardClassName, new object[]
        {
                    c
        });

        // Runs right after the effect, so intent previews reflect any state the card just changed.
        // A later MultipleAttack pass that changes states is not covered by this refresh.
        foreach (Character character in BaseCard.cm.characterList)
        {
            character.stateList.SetYuBei(
                character.characterManager.getNowAct(),
                character.characterManager.GetNowActNumber(),
                character.atimesN);
        }
    }

    /// <summary>
    /// Hides the description, name and cost labels. The price label is left to beBuy and isFree.
    /// </summary>
    public void HideInfo()
    {
        this.cardInfoUI.gameObject.SetActive(false);
        this.cardNameUI.gameObject.SetActive(false);
        this.CardCostUI.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the three labels hidden by HideInfo, not the price label.
    /// </summary>
    public void ShowInfo()
    {
        this.cardInfoUI.gameObject.SetActive(true);
        this.cardNameUI.gameObject.SetActive(true);
        this.CardCostUI.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shared by every card: the current multi-selection, capped by cm.doSomethingPanel.maxNumber
    /// in the beingChoose setter.
    /// </summary>
    public static List<BaseCard> clickList = new List<BaseCard>();

    public void Update()
    {

    }

    /// <summary>
    /// Writes the scale on every physics step while canMove is false: 1.2 for an isBig card once
    /// Time.time passes bigTime, and suofangzhi otherwise. Dragging or releasing sets canMove true,
    /// which stops these writes.
    /// </summary>
    public void FixedUpdate()
    {
        if (this.canMove == false)
        {
            if (this.isBig && Time.time > this.bigTime)
            {
                base.gameObject.transform.localScale = new Vector2(1.2f, 1.2f);
            }
            else
            {
                base.gameObject.transform.localScale = new Vector2(this.suofangzhi, this.suofangzhi);
            }
        }
    }

    /// <summary>
    /// Static CardManager shared by all cards. The input handlers, effects, MakeInfo and the static
    /// helpers read it, so it must be set before any card gets input or is played.
    /// </summary>
    public static CardManager cm;

    /// <summary>
    /// Ends a drag of a draggable card. For targeted non-demon cards it hides the pointing bar and
    /// the target marks, then has zhunxing use the card it was handed in OnDrag, hides zhunxing and
    /// restores full colour. The arrow jiantou is hidden even when the card cannot be dragged.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (this.canDrag == true)
        {
            this.canMove = true;
            if (!this.CardType.Equals("demon") && this.isZhixiang)
            {
                BaseCard.cm.zhishitiao.gameObject.SetActive(false);
                BaseCard.cm.ShowMubiao(false, -1);
            }
            // UseCard runs while zhunxing is still active and placed where the pointer was
            // released; it is hidden only afterwards.
            BaseCard.cm.zhunxing.UseCard();
            BaseCard.cm.zhunxing.gameObject.SetActive(false);

            // Undoes the 40% grey and alpha set in OnDrag.
            base.gameObject.GetComponent<Image>().color = new Color(1f,1f,1f, 1f);
        }

        BaseCard.cm.jiantou.gameObject.SetActive(false);
    }

    /// <summary>
    /// Becomes true once the long-press panel appears. The next click only clears it, so letting go
    /// of a long press does not also run clickFun, the delete prompt or a purchase.
    /// </summary>
    public bool isShowing = false;

    /// <summary>
    /// Marks a card that needs a picked target. Dragging shows the pointing bar and target marks,
    /// and MultipleAttack hits targetCharacter instead of choosing an enemy on each pass.
    /// </summary>
    public bool isZhixiang = false;

    /// <summary>
    /// Reward pick with no gold check. The card leaves cm.xuanpaiList, joins cm.cardList under
    /// cm.pkq, its name is removed from bdb.infos, bdb is locked against more clicks, and the
    /// return button and choose area are closed.
    /// </summary>
    public void BeChooseFun()
    {
        BaseCard.cm.xuanpaiList.Remove(this);
        // Turning beBuy off blanks and hides the price. With clickFun emptied, later clicks on
        // this deck card go to the delete prompt outside fights.
        this.beBuy = false;
        this.canBeChoose = false;
        this.clickFun = "";
        // The card goes to the deck here and is parented on the next line, so both the list and
        // the hierarchy hold it once the method returns.
        BaseCard.cm.cardList.Add(this);
        BaseCard.cm.AddCardChild(this, BaseCard.cm.pkq.transform);
        // List.Remove takes out only the first matching name, so a duplicate offer of the same
        // class keeps its other entry.
        BaseCard.cm.xuanPaiQu.bdb.infos.Remove(this.cardClassName);
        BaseCard.cm.xuanPaiQu.bdb.canBeClick = false;
        BaseCard.cm.fanhuijian.CommonHide();
        BaseCard.cm.xuanPaiQu.Hide();
    }

    /// <summary>
    /// Buys when gold covers the shown price: the same move into the deck as BeChooseFun, plus
    /// taking the price off cm.md.gold. bdb stays clickable and the choose area stays open, so more
    /// cards can be bought. When gold is short, nothing changes.
    /// </summary>
    public void BeBuyFun()
    {
        // Parses the rolled price before beBuy is cleared below, because clearing it blanks the
        // label that is being read.
        int price = int.Parse(this.cardPriceUI.text);
        if (BaseCard.cm.md.gold >= price)
        {
            BaseCard.cm.xuanpaiList.Remove(this);
            this.beBuy = false;
            this.canBeChoose = false;
            this.clickFun = "";
            BaseCard.cm.cardList.Add(this);
            BaseCard.cm.AddCardChild(this, BaseCard.cm.pkq.transform);
            BaseCard.cm.xuanPaiQu.bdb.infos.Remove(this.cardClassName);
            // Charged after the card has moved, with the price read at the start, so the amount
            // taken is what was on the label when the click came.
            BaseCard.cm.md.gold -= price;
        }
    }
    /// <summary>
    /// One shared slot for the card awaiting the delete confirmation, so a second request replaces
    /// the first before it is confirmed.
    /// </summary>
    public static BaseCard beingDelete = null;
    /// <summary>
    /// Only acts while cm.deleteNumber is positive: it opens querenShanchuMianban and parks this
    /// card in beingDelete. deleteNumber itself is not changed here.
    /// </summary>
    public void ReadyToDeleteCard()
    {
        if (BaseCard.cm.deleteNumber > 0)
        {
            BaseCard.cm.querenShanchuMianban.Show();
            beingDelete = this;
        }
    }

    /// <summary>
    /// Runs only when no long-press panel preceded the click. A non-empty clickFun runs by name;
    /// otherwise, outside a fight, the card offers itself for deletion. Then a card still for sale
    /// is bought if gold covers its label price. When clickFun is BeBuyFun or BeChooseFun, those
    /// clear beBuy first, so this buy step does not run a second time.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (!this.isShowing)
        {
            if (!this.clickFun.Equals(""))
            {
                // Reflected call with no arguments, so clickFun must name a public parameterless
                // method of this card.
                this.Runfun(this.clickFun, new object[0]);
            }
            else if (!BaseCard.cm.fighting)
            {
                this.ReadyToDeleteCard();
            }
            if (this.beBuy)
            {
                // A free card still needs its label price to be within gold here; only the
                // deduction below is skipped.
                if (int.Parse(this.cardPriceUI.text) <= BaseCard.cm.md.gold)
                {
                    if (!this.isFree)
                    {
                        BaseCard.cm.md.gold -= int.Parse(this.cardPriceUI.text);
                    }
                    // The card moves from the choice list to the deck, and turning beBuy off hides
                    // the price label.
                    BaseCard.cm.xuanpaiList.Remove(this);
                    this.beBuy = false;
                    BaseCard.cm.cardList.Add(this);
                    BaseCard.cm.AddCardChild(this, BaseCard.cm.pkq.transform);
                    // This path removes the name from bw.info and locks bw, while BeBuyFun and
                    // BeChooseFun work on bdb.infos.
                    BaseCard.cm.xuanPaiQu.bw.info.Remove(this.cardClassName);
                    BaseCard.cm.xuanPaiQu.bw.canBeClick = false;
                    BaseCard.cm.fanhuijian.CommonHide();
                    BaseCard.cm.xuanPaiQu.Hide();
                }
            }
        }
        else
        {
            // Swallows this click so that releasing a long press does nothing else.
            this.isShowing = false;
        }
    }

    /// <summary>
    /// Runs on every pointer move of a draggable card. It moves zhunxing to the pointer's world
    /// position, aims the indicator for targeted non-demon cards, dims the card to 40% grey and
    /// alpha, drops the enlarged state, clears the hand offsets, and hands this card to zhunxing
    /// for OnEndDrag.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (this.canDrag == true)
        {
            // The screen position is converted with Camera.main, so a camera tagged MainCamera
            // must exist while dragging.
            BaseCard.cm.zhunxing.transform.position = Camera.main.ScreenToWorldPoint(eventData.position);

            BaseCard.cm.zhunxing.gameObject.SetActive(true);
            if (!this.CardType.Equals("demon") && this.isZhixiang)
            {
                BaseCard.cm.zhunxing.SetZhishi(eventData.position);
            }
            base.gameObject.GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f,0.4f);

            this.isBig = false;
            this.canMove = true;
            // Passing 0 resets every hand card's paipianyi, undoing the spread that UpCard made
            // around this card.
            this.Chongpai(0f);
            // Set on every move, so zhunxing.UseCard in OnEndDrag acts on the card being dragged.
            BaseCard.cm.zhunxing.baseCard = this;
        }
    }

    /// <summary>
    /// canMove false lets FixedUpdate keep sizing the card until the first OnDrag. Targeted
    /// non-demon cards show the pointing bar and ask cm.ShowMubiao to mark targets, passing 1 for
    /// cards limited to our side and -1 otherwise.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (this.canDrag == true)
        {
            this.canMove = false;
            if (!this.CardType.Equals("demon") && this.isZhixiang)
            {
                BaseCard.cm.zhishitiao.gameObject.SetActive(true);
                if (this.onlyOur)
                {
                    BaseCard.cm.ShowMubiao(true, 1);
                }
                else
                {
                    BaseCard.cm.ShowMubiao(true, -1);
                }
            }
        }
    }

    /// <summary>
    /// Builds a coloured rich-text label from CardType. Example: 'attack' gives
    /// '&lt;color=#803027&gt;攻击&lt;/color&gt;'. An unknown type keeps colour ffaaff with empty
    /// text, which gives an empty coloured tag.
    /// </summary>
    public string getCardTypeName()
    {
        string color = "ffaaff";
        string typeName = "";
        if (this.CardType.Equals("attack"))
        {
            typeName = "攻击";
            color = "803027";
        }
        else if (this.CardType.Equals("skill"))
        {
            typeName = "技能";
            color = "0c6b05";
        }
        else if (this.CardType.Equals("power"))
        {
            typeName = "能力";
            color = "136f6b";
        }
        else if (this.CardType.Equals("status"))
        {
            typeName = "装备";
            color = "255867";
        }
        else if (this.CardType.Equals("demon"))
        {
            typeName = "怪物";
            color = "532780";
        }
        return "<color=#" + color + ">" + typeName + "</color>";
    }

    /// <summary>
    /// Unity destroys the GameObject at the end of the frame; any pending Invoke of MultipleAttack
    /// on this card does not fire after that.
    /// </summary>
    public void BeKill()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// Sets hand offsets for fanning. p of 0 resets x and y on every card in cm.shoupaiList. A
    /// non-zero p walks the hand in order: cards before this one get x = p, this one gets y = 1 and
    /// keeps its own x, and p then becomes 1 for the cards after it. Example with -1 and this card
    /// third of five: x = -1, -1, then y = 1, then x = 1, 1.
    /// </summary>
    public void Chongpai(float p)
    {
        if (p != 0f)
        {
            foreach (BaseCard baseCard in BaseCard.cm.shoupaiList)
            {
                if (baseCard.gameObject.Equals(base.gameObject))
                {
                    // From this card on, p is 1, which is what moves the cards after it to the
                    // other side.
                    p = 1f;
                    baseCard.paipianyi.y = 1f;
                }
                else
                {
                    baseCard.paipianyi.x = p;
                }
            }
            return;
        }
        foreach (BaseCard baseCard in BaseCard.cm.shoupaiList)
        {
            baseCard.paipianyi.x = 0f;
            baseCard.paipianyi.y = 0f;
        }
    }

    /// <summary>
    /// Schedules ShowCardInfo 0.35 seconds later and marks the press. Release or exit before then
    /// clears beShow, so the scheduled call shows nothing. Each press schedules another call, and
    /// the calls are not cancelled.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        base.Invoke("ShowCardInfo", 0.35f);
        this.beShow = true;
    }

    /// <summary>
    /// Spreads the hand around this card while it is enlarged, passing -1 so the cards before it
    /// shift to x = -1 and the ones after it to x = 1.
    /// </summary>
    public void UpCard()
    {
        if (this.isBig)
        {
            this.Chongpai(-1f);
        }
    }

    /// <summary>
    /// Runs from the delayed Invoke. When cardInfoList has tokens, the panel gets MakeInfo's text;
    /// otherwise it gets the plain cardInfo string, at the card's world position with the 'ui'
    /// argument. isShowing then makes the click that follows the release do nothing.
    /// </summary>
    public void ShowCardInfo()
    {
        if (this.beShow)
        {
            // An empty but non-null cardInfoList falls back to cardInfo. A null list would throw
            // here, so Init methods must set one.
            if (this.cardInfoList.Length > 0)
            {
                InfoPanel.ShowInfo(BaseCard.MakeInfo(this.cardInfoList, this), this.transform.position, "ui");
            }
            else
            {
                InfoPanel.ShowInfo(this.cardInfo, this.transform.position, "ui");
            }
            this.isShowing = true;
        }
    }

    /// <summary>
    /// Ends a press. A draggable card drops the enlarged state, stops FixedUpdate scaling and
    /// clears the hand offsets. For any card the info panel is hidden and the pending long press is
    /// cancelled through beShow.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        if (this.canDrag)
        {
            this.isBig = false;
            this.canMove = true;
            this.Chongpai(0f);
        }
        InfoPanel.HidePanel();
        this.beShow = false;
    }
    /// <summary>
    /// Hovering over a card that cannot be dragged but can be chosen makes it cm.tCard. Leaving
    /// does not clear tCard.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!this.canDrag && this.canBeChoose)
        {
            BaseCard.cm.tCard = this;
        }
    }
    /// <summary>
    /// Leaving the card hides the info panel and cancels a pending long press, the same as a
    /// release.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        InfoPanel.HidePanel();
        this.beShow = false;
    }

    /// <summary>
    /// Calls a method by name on this card's runtime type through reflection. GetMethod without
    /// binding flags finds only public members, so effect, hook and click methods must stay public.
    /// A missing name logs and does nothing. args must match the target's parameters: 'Card'
    /// effects, 'Tebie' hooks and 'Delay' methods take one Character, and click methods take none.
    /// </summary>
    public void Runfun(string funName, object[] args = null)
    {
        if (base.GetType().GetMethod(funName) != null)
        {
            base.GetType().GetMethod(funName).Invoke(this, args);
        }
        else
        {
            Debug.Log("没有消耗方法");
        }
    }

    /// <summary>
    /// Builds the rich-text info panel: the name, then the monster stat block for demon cards, then
    /// the cardInfoList tokens joined together, then the power, 消耗 and 首发 tags, then state
    /// explanations, padding, and last the coloured type label. padding counts the padding lines still
    /// to add.
    /// </summary>
    public static string MakeInfo(string[] stringArray, BaseCard ob)
    {
        // Starts at 5. The demon block takes 2, and each ']]' token, each power entry and each tag
        // takes 1. Example: Jianji's tokens hold one ']]' and it has no tags, so 4 blank lines
        // come before the type label.
        int padding = 5;
        // Name in size 64, followed by a blank line before the body.
        string text = "<size=64>" + ob.cardName + "</size>\n\n";
        string stateInfo = "";
        //设置怪物牌信息
        if (ob.CardType.Equals("demon"))
        {
            // A demon card's class name must have EnemyData; this branch uses the result without a
            // null check.
            EnemyData enemyData = EnemyData.GetEnemyData(ob.cardClassName);

            // Attack is the enemy's damage plus this card's damageJiacheng, times the enemy's
            // atimesN, and life is the enemy's life plus lifeJiacheng. Example: damage 8,
            // damageJiacheng 2, atimesN 2 and life 30 show '攻 10x2  血 30'.
            text += "<color=#0a2c47><size=46>攻 " + (enemyData.damage + ob.damageJiacheng) + "x" + enemyData.atimesN + "  血 " + (enemyData.life + ob.lifeJiacheng) + "</size></color>";
            // YuBei.setAttackWay turns the enemy's attackWay into the text after '攻击目标：'.
            text += "\n攻击目标：" + YuBei.setAttackWay(enemyData.attackWay);
            string rk = EnemyData.GetEnemyData(ob.cardClassName).renkou.ToString();
            text += "\n人口：" + rk;
            text += "\n";
            // The stat block spans two more lines than the padding default allows for, so it takes
            // 2 from padding.
            padding -= 2;
        }
        for (int i = 0; i < stringArray.Length; i++)
        {
            // A ']]' token adds no text and only takes one from padding.
            if (stringArray[i].Equals("]]"))
            {
                padding--;
            }
            else if (stringArray[i].IndexOf("[[") != -1)
            {
                // damage holds the base value and shown the displayed one. valueColor stays black
                // unless shown ends up above or below the base.
                int damage = 0;
                int shown = 0;
                string valueText = "";
                string valueColor = "#000000";

                if (stringArray[i].Equals("[[damage"))
                {
                    // The preview reads the '虚弱' and '力量' states of cm.myCharacter, not of the
                    // unit that will be hit, so the number can differ from the real hit.
                    float atimesJian = 1f;
                    if (BaseCard.cm.myCharacter.stateList.GetStateByName("虚弱") > 0)
                    {
                        atimesJian = 0.5f;
                    }
                    damage = ob.damage[ob.cardLevel - 1];
                    // Example: base 8, 力量 2 and 虚弱 give (8 + 2) × 0.5 = 5, below 8, so it is drawn
                    // in red #cc1616. Without 虚弱 it is 10 and drawn in green #99cc87.
                    shown = (int)Mathf.Round((damage + BaseCard.cm.myCharacter.stateList.GetStateByName("力量")) * atimesJian);
                    if (shown > damage)
                    {
                        valueColor = "#99cc87";
                    }
                    else if (shown < damage)
                    {
                        valueColor = "#cc1616";
                    }
                    // With atimesN 2 and shown 8, the slot reads '8x2'. A value of 0 or 1 shows
                    // the number alone.
                    if (ob.atimesN > 1)
                    {
                        valueText = shown.ToString() + "x" + ob.atimesN;
                    }
                    else
                    {
                        valueText = shown.ToString();
                    }
                }
                else if (stringArray[i].Equals("[[dun"))
                {
                    // The shield preview adds the hero's '防御' state and uses the same colour rule.
                    // Example: dun 4 with 防御 3 shows 7 in green; with no 防御 it shows 4 in black.
                    damage = ob.dun[ob.cardLevel - 1];
                    shown = (int)Mathf.Round(damage + BaseCard.cm.myCharacter.stateList.GetStateByName("防御"));
                    if (shown > damage)
                    {
                        valueColor = "#99cc87";
                    }
                    else if (shown < damage)
                    {
                        valueColor = "#cc1616";
                    }
                    valueText = shown.ToString();
                }
                else if (stringArray[i].Equals("[[cardName"))
                {
                    // Prints the card's own name in black.
                    valueText = ob.cardName;
                }
                else
                {
                    // Other slots read the int array field named after the '[['. Example:
                    // '[[gudingzhi' reads gudingzhi[cardLevel - 1] through
                    // MTools.GetFieldFromStringIntArr, and the value stays black.
                    valueText = MTools.GetFieldFromStringIntArr(ob, stringArray[i].Substring(2))[ob.cardLevel - 1].ToString();
                }
                text += "<color=" + valueColor + ">" + valueText + "</color>";
            }
            else if (MTools.StringContain(StateList.stateNames, stringArray[i]) != -1)
            {
                Debug.Log(BaseCard.cm.myCharacter.stateList.GetStateItemByNames(stringArray[i]));
                // A token that is a known state name is drawn in that state's colour, and its
                // explanation is queued in stateInfo for printing after the body. A state token
                // that appears twice adds its explanation twice.
                text += "<color=" + BaseCard.cm.myCharacter.stateList.GetStateItemByNames(stringArray[i]).stateColor + ">" + stringArray[i] + "</color>";
                stateInfo = stateInfo + BaseCard.cm.myCharacter.stateList.GetStateInfoByName(stringArray[i]) + "\n";
            }
            else
            {
                // Plain tokens are appended as they are, so line breaks must sit inside tokens
                // such as '伤害\n'. Whitespace-only tokens such as '  ' disappear in the Trim below
                // when only whitespace follows them.
                text += stringArray[i];
            }
        }
        // Looked up for every card, not only demons. When it returns null, the power block is
        // skipped.
        EnemyData enemyData2 = EnemyData.GetEnemyData(ob.cardClassName);
        // Trim drops spaces and newlines at both ends of the text, then exactly one newline is put
        // back before the powers and tags.
        text = text.Trim() + "\n";
        if (enemyData2 != null && enemyData2.powerList != null && enemyData2.powerList.Length > 0)
        {
            for (int i = 0; i < enemyData2.powerList.Length; i++)
            {
                PowerItem powerItem = PowerItem.GetPowerItemByName(enemyData2.powerList[i], null);
                // Each power line is trimmed and appended with no separator, so several powers run
                // together on one line.
                text += (CharacterPower.GetCNName(powerItem.powerType) + powerItem.MakeInfo()).Trim();
                padding--;
            }
        }
        if (ob.xiaohao)
        {
            padding--;
            // Example: a demon with only this tag and three '  ' tokens keeps 5 - 2 - 1 = 2
            // padding lines, or 1 if it is also '[首发]'.
            text += "[消耗]\n";
        }
        if (ob.isGuyou)
        {
            padding--;
            text += "[首发]\n";
        }
        string paddingText = "";
        // If padding goes below zero, this loop adds nothing. Otherwise the blank lines keep the type
        // label at the foot of the panel.
        for (int j = 0; j < padding; j++)
        {
            paddingText += "\n";
        }
        // The final text runs: body, a blank line, state explanations, padding, type label.
        return text + "\n" + stateInfo + paddingText + ob.getCardTypeName();
    }

    /// <summary>
    /// Summons this card's unit for our side through cm.MakeOurRole and sets it up: stat bonuses
    /// from this card and cm, the carry limit, a starting '力量' state, the class's 'Tebie' hook, job
    /// tags read from its name, its attack count and its equipment frames.
    /// </summary>
    public Character CardZhaohuan(Character c = null)
    {
        Character character = BaseCard.cm.MakeOurRole(this.cardClassName, this.insertNumber, this);
        // Links the unit back to this card before anything else, so later steps such as the Tebie
        // hook can reach the card through the unit.
        character.baseCard = this;
        // Goes to the unit's characterManager.damage, which is the value the Wuqi cards and
        // Chaojijuanzhou also raise.
        character.characterManager.damage += this.damageJiacheng;
        // The life bonus goes to both maximum and current life, so a full unit stays full.
        // Example: a 30/30 unit with lifeJiacheng 5 and commonLifeJiacheng 2 becomes 37/37.
        character.maxLife += this.lifeJiacheng + BaseCard.cm.commonLifeJiacheng;
        character.nowLife += this.lifeJiacheng + BaseCard.cm.commonLifeJiacheng;
        character.lifeHuifu += this.lifeHuifu;
        // Checks zhiye before the name tags are added below, so a '[武器专家]' that comes only from
        // CNname does not raise the limit in this call.
        if (MTools.StringContain(character.zhiye.ToArray(), "[武器专家]") != -1)
        {
            character.chengzaishangxian = 2;
        }
        else
        {
            character.chengzaishangxian = 1;
        }
        // Example: a '[武器专家]' unit with chengzaishangxianJiacheng 1 gets 3. The load chengzai
        // starts at 0 on every summon.
        character.chengzaishangxian += this.chengzaishangxianJiacheng;
        character.chengzai = 0;
        string[] endTimeType = new string[]
        {
                    "roleTurn",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        // Starting 力量 comes from cm.kaichangliliangGame, passed with the same three end-time names
        // as OptionChangeIn. RendList then refreshes the unit's state display for 'roleTurn'.
        character.stateDataList.Add(new StateDataItem("力量", BaseCard.cm.kaichangliliangGame, 1, BaseCard.cm.kaichangliliangGame, character, endTimeType));
        character.stateList.RendList(character, "roleTurn");
        // Per-class hook 'Tebie' + cardClassName, such as Tebiecaimao or Tebiebaozhu. A class
        // without one only logs, and the summon goes on.
        this.Runfun("Tebie" + this.cardClassName, new object[]
        {
                    character
        });
        // Matches each bracketed run of one or more CJK characters in the range U+4E00 to U+9FA5.
        // Example: a CNname ending in '[射手]' adds '[射手]' to zhiye. Empty brackets and brackets
        // around other characters do not match.
        MatchCollection matchCollection = Regex.Matches(character.CNname, "\\[[\\u4e00-\\u9fa5]*[\\u4e00-\\u9fa5]\\]");
        foreach (Match match in matchCollection)
        {
            character.zhiye.Add(match.Value);
        }
        // Only a value other than 1 replaces the unit's own attack count, so cards with atimesN 1
        // keep what the unit was made with.
        if (this.atimesN != 1)
        {
            character.atimesN = this.atimesN;
            character.damage = character.damage;
        }
        // This method only hides frames and never re-shows one. Example: with a limit of 1, frames
        // 1 and 2 are hidden; with 2, only frame 2; with 3 or more, none.
        GameObject[] frames = character.stateList.zhuangbeiListKuang.ToArray();
        // The equipment frames are fixed at 3. Frames at or above the carry limit are hidden, and
        // the list must hold at least 3 entries.
        for (int i = 0; i < 3; i++)
        {
            if (i >= character.chengzaishangxian)
            {
                frames[i].gameObject.SetActive(false);
            }
        }
        return character;
    }
    /// <summary>
    /// Demon card setup, a pattern most of the Init methods below repeat: cost, CardType 'demon',
    /// display and class names, stats in slots 0 and 4, blank name and info labels, the '[消耗]'
    /// flag, no targeting, and atimesN for CardZhaohuan. The four UI Text references must already
    /// be assigned, or the label writes throw.
    /// </summary>
    public void CardshibingInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "士兵";
        // Set through the property, so the sprite 'cards/shibing' loads now. The same name keys
        // EnemyData in MakeInfo and the reflected Cardshibing effect.
        this.cardClassName = "shibing";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        // Three whitespace tokens with no ']]'. MakeInfo trims them away, and with the demon block
        // and both tags padding becomes 5 - 2 - 1 - 1 = 1 before any power entries.
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        // Rolled shop price for 10 is 7 to 13.
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        // A one-time copy of the cost into the label, so it has to come after cardCost is set
        // above.
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        // isGuyou true adds the '[首发]' tag.
        this.isGuyou = true;
        this.atimes = 0;
    }

    /// <summary>
    /// Set to 3 by some demon Init methods. The '人口' line in MakeInfo reads EnemyData's renkou, not
    /// this field.
    /// </summary>
    public int renkou = 0;

    /// <summary>
    /// When played, records a '_damage' bonus of '10' in jiacheng, then summons a 'shibing' unit at
    /// insertNumber with this card attached. jiacheng is not re-made here, so it gains one entry on
    /// each play.
    /// </summary>
    public void Cardshibing(Character c)
    {
        this.jiacheng.Add(new CommonData2("_damage", "10"));
        Debug.Log(this.jiacheng.ToArray().Length);
        BaseCard.cm.MakeOurRole("shibing", this.insertNumber, this);
    }

    /// <summary>
    /// Summon hook that CardZhaohuan runs for class 'caimao'. It adds 2 to cm.fjcnl, the same
    /// counter the energy cards raise and CardYunshi multiplies by.
    /// </summary>
    public void Tebiecaimao(Character c)
    {
        BaseCard.cm.fjcnl += 2;
    }

    /// <summary>
    /// Same demon pattern at cost 0. atimesN 2 means CardZhaohuan gives the summoned unit 2
    /// attacks, and tebiede is set true.
    /// </summary>
    public void CardcaimaoInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "彩帽";
        this.cardClassName = "caimao";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        // One text token and no ']]': padding is 5 - 2 - 1 = 2 before powers, since only the
        // '[消耗]' tag applies.
        this.cardInfoList = new string[]
        {
                    "上场时增加2点能量"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
        this.tebiede = true;
    }

    /// <summary>
    /// Same demon pattern at cost 0 and 2 attacks. isGuyou is set false, so no '[首发]' tag, and
    /// tebiede is set false.
    /// </summary>
    public void CardshouhuzheInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "守护者";
        this.cardClassName = "shouhuzhe";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        // One plain token, so the body is this sentence alone under the stat block.
        this.cardInfoList = new string[]
        {
                    "每回合为相信单位增加4点护甲"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
        this.tebiede = false;
    }



    /// <summary>
    /// Summon hook for class 'baozhu': raises cm.jichunengliang by one. Cardpohuaizhe raises the
    /// same value by 2.
    /// </summary>
    public void Tebiebaozhu(Character c)
    {
        BaseCard.cm.jichunengliang++;
    }

    /// <summary>
    /// Same demon pattern at cost 2 with 2 attacks; tebiede is true.
    /// </summary>
    public void CardbaozhuInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "宝珠";
        this.cardClassName = "baozhu";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "上场时增加1点能量上限"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        // Rolled shop price for 10 is 7 to 13.
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
        this.tebiede = true;
    }


    /// <summary>
    /// The display name carries a bracketed tag of the same form that CardZhaohuan's regex collects
    /// from a unit's CNname. MakeInfo prints cardName as it is, tag included, in the title.
    /// </summary>
    public void CardaizhanshiInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "矮人战士[护甲专精]";
        this.cardClassName = "aizhanshi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Same demon pattern at cost 1 with 2 attacks and no tags besides '[消耗]'.
    /// </summary>
    public void CardtuqiangInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "土墙";
        this.cardClassName = "tuqiang";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Same demon pattern at cost 3 with 2 attacks.
    /// </summary>
    public void CardgangtiezhiqiangInit()
    {
        this.cardCost = 3;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "钢铁之墙";
        this.cardClassName = "gangtiezhiqiang";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Same demon pattern at cost 1 with 1 attack, so CardZhaohuan keeps the unit's own attack
    /// count. Price 90 rolls 63 to 117.
    /// </summary>
    public void CardjiandunbingInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "剑盾兵[护甲专精]";
        this.cardClassName = "jiandunbing";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 90;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Cost 2 with 2 attacks. Price 125 rolls 87.5 to 162.5, which rounds to 88 to 162 because
    /// halves go to the even integer.
    /// </summary>
    public void CardkuangzhanshiInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "狂战士";
        this.cardClassName = "kuangzhanshi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 125;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Cost 1 with 1 attack. Price 72 rolls 50.4 to 93.6, so 50 to 94 is shown.
    /// </summary>
    public void CardgongjianshouInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "弓箭手[射手]";
        this.cardClassName = "gongjianshou";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        // One plain token; a '%' in a token has no special meaning in the rich text.
        this.cardInfoList = new string[]
        {
                    "33%触发螺旋剑"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 72;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Cost 1 with 1 attack. Price 80 rolls 56 to 104.
    /// </summary>
    public void CardliangongjianshouInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "连射手[射手]";
        this.cardClassName = "liangongjianshou";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "将攻击次数变成2到4"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 80;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Same demon pattern at cost 2 with 2 attacks and price 10.
    /// </summary>
    public void CardshengqishiInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "圣骑士";
        this.cardClassName = "shengqishi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Same demon pattern at cost 0 with 2 attacks.
    /// </summary>
    public void CardbaimianInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "白面武士";
        this.cardClassName = "baimian";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Cost 1 with 2 attacks. Price 80 rolls 56 to 104.
    /// </summary>
    public void CardhuoqiangshouInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "火枪手";
        this.cardClassName = "huoqiangshou";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 80;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// The class name 'huoqiangshouS' differs from the display name, so the sprite and the
    /// EnemyData lookup use 'huoqiangshouS'. Price 93 rolls 65.1 to 120.9, so 65 to 121 is shown.
    /// </summary>
    public void CardhuoqiangshouSInit()
    {
        this.cardCost = 3;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "狙击手";
        this.cardClassName = "huoqiangshouS";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 93;
        this.xiaohao = true;
        this.jiacheng = new List<CommonData2>();
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = false;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons a 'hailieshou' unit at insertNumber, passing this card as MakeOurRole's third
    /// argument.
    /// </summary>
    public void Cardhailieshou(Character c)
    {
        BaseCard.cm.MakeOurRole("hailieshou", this.insertNumber, this);
    }

    /// <summary>
    /// Unlike the earlier demon Init methods, this one does not set isGuyou or jiacheng, so values
    /// left by an earlier Init on the same object carry over. renkou is set to 3.
    /// </summary>
    public void CardhailieshouInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "海猎手";
        this.cardClassName = "hailieshou";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.renkou = 3;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// The summon uses 'emojianshi', not this card's own class name, so the unit made here differs
    /// from what CardZhaohuan would make for 'xixueguijianshi'.
    /// </summary>
    public void Cardxixueguijianshi(Character c)
    {
        BaseCard.cm.MakeOurRole("emojianshi", this.insertNumber, this);
    }

    /// <summary>
    /// Cost 2 with 2 attacks and renkou 3. isGuyou and jiacheng are left as they were.
    /// </summary>
    public void CardxixueguijianshiInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "吸血鬼剑士";
        this.cardClassName = "xixueguijianshi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.renkou = 3;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Raises cm.jichunengliang by 2 before summoning an 'emojianshi' unit at insertNumber.
    /// </summary>
    public void Cardpohuaizhe(Character c)
    {
        BaseCard.cm.jichunengliang += 2;
        BaseCard.cm.MakeOurRole("emojianshi", this.insertNumber, this);
    }

    /// <summary>
    /// Cost 5. The token list starts with four empty strings, which add nothing, then one sentence;
    /// with no ']]' and only the '[消耗]' tag, padding is 5 - 2 - 1 = 2 before powers.
    /// </summary>
    public void CardpohuaizheInit()
    {
        this.cardCost = 5;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "破坏者";
        this.cardClassName = "pohuaizhe";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "",
                    "",
                    "",
                    "",
                    "上场获得两点能量上限。能力：召唤法术流星炮"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.renkou = 3;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons an 'emojianshi' unit at insertNumber with this card attached.
    /// </summary>
    public void Cardemojianshi(Character c)
    {
        BaseCard.cm.MakeOurRole("emojianshi", this.insertNumber, this);
    }

    /// <summary>
    /// Cost 3 with 2 attacks and renkou 3. Price 150 rolls 105 to 195.
    /// </summary>
    public void CardemojianshiInit()
    {
        this.cardCost = 3;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "恶魔剑士";
        this.cardClassName = "emojianshi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 150;
        this.xiaohao = true;
        this.renkou = 3;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons a 'dagongzai' unit at insertNumber with this card attached.
    /// </summary>
    public void Carddagongzai(Character c)
    {
        BaseCard.cm.MakeOurRole("dagongzai", this.insertNumber, this);
    }

    /// <summary>
    /// Cost 0 with 1 attack and the '[首发]' tag; jiacheng is left as it was.
    /// </summary>
    public void CarddagongzaiInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "打工仔";
        this.cardClassName = "dagongzai";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.isGuyou = true;
        this.atimes = 0;
    }

    /// <summary>
    /// Five tokens: four whitespace-only ones, which the Trim in MakeInfo removes only when they
    /// come last, and then the sentence. Here they come first, so the spaces stay in front of the
    /// sentence.
    /// </summary>
    public void CardsiwangshougezheInit()
    {
        this.cardCost = 3;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "僵尸战士";
        this.cardClassName = "siwangshougezhe";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  ",
                    " ",
                    "可以通过死亡单位变得更强"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Cost 0 with 1 attack. Price 50 rolls 35 to 65.
    /// </summary>
    public void CardshanlinlierenInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "山林猎人";
        this.cardClassName = "shanlinlieren";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "首回合召唤一只小狗"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 50;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Passes -1 as the third argument of MakeOurRole instead of this card, so the unit made here
    /// is not handed the card.
    /// </summary>
    public void Carddunpairen(Character c)
    {
        BaseCard.cm.MakeOurRole("dunpairen", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 0 with 2 attacks and the '[首发]' tag.
    /// </summary>
    public void CarddunpairenInit()
    {
        this.cardCost = 0;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "铸甲师";
        this.cardClassName = "dunpairen";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.isGuyou = true;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'xiaowushi' with -1 instead of this card.
    /// </summary>
    public void Cardxiaowushi(Character c)
    {
        BaseCard.cm.MakeOurRole("xiaowushi", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks; isGuyou and jiacheng are left as they were.
    /// </summary>
    public void CardxiaowushiInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "巫师";
        this.cardClassName = "xiaowushi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'nushou' with -1 instead of this card.
    /// </summary>
    public void Cardnushou(Character c)
    {
        BaseCard.cm.MakeOurRole("nushou", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks. Price 40 rolls 28 to 52.
    /// </summary>
    public void CardnushouInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "弩手";
        this.cardClassName = "nushou";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 40;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }
    /// <summary>
    /// Summons the same 'nushou' unit as Cardnushou, not one named after 'nushoudu'.
    /// </summary>
    public void Cardnushoudu(Character c)
    {
        BaseCard.cm.MakeOurRole("nushou", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 2 with 2 attacks; the class name 'nushoudu' keys the sprite and EnemyData.
    /// </summary>
    public void CardnushouduInit()
    {
        this.cardCost = 2;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "毒性弩手";
        this.cardClassName = "nushoudu";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'xiaokeai' with -1 instead of this card.
    /// </summary>
    public void Cardxiaokeai(Character c)
    {
        BaseCard.cm.MakeOurRole("xiaokeai", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks.
    /// </summary>
    public void CardxiaokeaiInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "拿斧子的小鬼";
        this.cardClassName = "xiaokeai";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'jvren' with -1 instead of this card.
    /// </summary>
    public void Cardjvren(Character c)
    {
        BaseCard.cm.MakeOurRole("jvren", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks. It shares the display name '胖子' with CardpangziInit, so only the
    /// class name and sprite tell the two apart.
    /// </summary>
    public void CardjvrenInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "胖子";
        this.cardClassName = "jvren";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'pangzi' with -1 instead of this card.
    /// </summary>
    public void Cardpangzi(Character c)
    {
        BaseCard.cm.MakeOurRole("pangzi", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks, display name '胖子'.
    /// </summary>
    public void CardpangziInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "胖子";
        this.cardClassName = "pangzi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'wushi' with -1 instead of this card.
    /// </summary>
    public void Cardwushi(Character c)
    {
        BaseCard.cm.MakeOurRole("wushi", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks.
    /// </summary>
    public void CardwushiInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "武士";
        this.cardClassName = "wushi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'yingzi' with -1 instead of this card.
    /// </summary>
    public void Cardyingzi(Character c)
    {
        BaseCard.cm.MakeOurRole("yingzi", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks.
    /// </summary>
    public void CardyingziInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "影子";
        this.cardClassName = "yingzi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Summons 'shaluzhe' with -1 instead of this card.
    /// </summary>
    public void Cardshaluzhe(Character c)
    {
        BaseCard.cm.MakeOurRole("shaluzhe", this.insertNumber, -1);
    }

    /// <summary>
    /// Cost 1 with 2 attacks; xiaohao is set last but still before any info is built.
    /// </summary>
    public void CardshaluzheInit()
    {
        this.cardCost = 1;
        this.CardType = "demon";
        this.cardTypeName = "怪物";
        this.cardName = "小鬼杀手";
        this.cardClassName = "shaluzhe";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "  ",
                    "  ",
                    "  "
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
        this.xiaohao = true;
    }
    /// <summary>
    /// Adds a flat 3 to the damage of the target's characterManager.
    /// </summary>
    public void CardChaojijuanzhou(Character c)
    {
        c.characterManager.damage += 3;
    }

    /// <summary>
    /// Targeted skill with atimesN 0. Its preview reads '+', the damage slot with the hero's 力量,
    /// and '攻', e.g. '+2攻' with no 力量; the ']]' leaves padding at 4.
    /// </summary>
    public void CardChaojijuanzhouInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "超级卷轴";
        this.cardClassName = "Chaojijuanzhou";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[damage",
                    "攻\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    /// <summary>
    /// Adds damage slot (cardLevel - 1) * 4 to the target's '反伤' state: 10 at level 1 and 3 at
    /// level 2.
    /// </summary>
    public void CardJiancizhuangjia(Character c)
    {
        int nowFanshang = c.stateList.GetStateByName("反伤");
        c.stateList.SetState("反伤", nowFanshang + this.damage[(this.cardLevel - 1) * 4]);
    }

    /// <summary>
    /// The preview shows '+', the '[[dun' value, then '反伤', which is coloured and explained if it
    /// is among StateList.stateNames. Example: dun 5 with no 防御 gives '+5反伤'.
    /// </summary>
    public void CardJiancizhuangjiaInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "尖刺装甲";
        this.cardClassName = "Jiancizhuangjia";
        this.damage = new int[]
        {
                    10,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[dun",
                    "反伤",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // 护盾
    public void CardJingzhiwuzhuang(Character c)
    {
        // Adds the shield slot to '盾' and then draws one card. Level 1 gives 5 and level 2 gives
        // 30.
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
        BaseCard.cm.Choupai(1);
    }

    /// <summary>
    /// Shared shield helper: '盾' += dun slot (cardLevel - 1) * 4. CardQingjia, CardGuoduwuzhuang,
    /// CardGongshoujianbei, CardJingangYaoshui and CardDunfang use it.
    /// </summary>
    public void GetDun(Character c)
    {
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
    }

    /// <summary>
    /// Same as GetDun, but it adds the dun slot to the '格挡' state instead.
    /// </summary>
    public void GetGedang(Character c)
    {
        int nowGedang = c.stateList.GetStateByName("格挡");
        c.stateList.SetState("格挡", nowGedang + this.dun[(this.cardLevel - 1) * 4]);
    }
    
    /// <summary>
    /// xiaohao is false, so the card stays in play after use and shows no '[消耗]' tag.
    /// </summary>
    public void CardJingzhiwuzhuangInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "快速防御";
        this.cardClassName = "Jingzhiwuzhuang";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    30,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[dun",
                    "盾",
                    "抽一张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = false;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // 群体护盾
    public void CardFangyuguanghuan(Character c)
    {
        // Reads the target's shield once, then sets every ally's '盾' to that value plus the dun
        // slot, replacing what each ally had. Example: the target has 6 and dun is 4, so every
        // unit in myCharacterList ends at 10, the target included if it is in that list.
        int nowDun = c.stateList.GetStateByName("盾");
        Character[] allies = BaseCard.cm.myCharacterList.ToArray();
        foreach (Character targetCharacter in allies)
        {
            targetCharacter.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
        }
    }

    /// <summary>
    /// Cost 3 and exhausted on use; the preview's '[[dun' shows the per-ally addition.
    /// </summary>
    public void CardFangyuguanghuanInit()
    {
        this.cardCost = 3;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "群体防御";
        this.cardClassName = "Fangyuguanghuan";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "友方单位+",
                    "[[dun",
                    "盾",
                    "后所有单位获得与指定单位等同的护甲\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // '防御'
    public void CardWuzhuang(Character c)
    {
        // Adds the shield slot to the target's '盾': 4 at level 1, 7 at level 2.
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
    }

    /// <summary>
    /// Cost 1; the preview reads '+4盾' when the hero has no 防御.
    /// </summary>
    public void CardWuzhuangInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "防御";
        this.cardClassName = "Wuzhuang";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[dun",
                    "盾",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // '防御分流'
    public void CardWuzhuangfenliu(Character c)
    {
        // Shields the target, then shuffles a copy of the ally array and shields its first entry,
        // which may be the target again. Example: dun 11 gives the target 11 and one ally 11, or
        // the target 22. At least one ally must exist, or allies[0] throws.
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
        Character[] allies = BaseCard.cm.myCharacterList.ToArray();
        MTools.Shuffle<Character>(allies, 0);
        for (int i = 0; i < 1; i++)
        {
            allies[i].stateList.SetState("盾", allies[i].stateList.GetStateByName("盾") + this.dun[(this.cardLevel - 1) * 4]);
        }
    }

    /// <summary>
    /// Cost 2 and limited to our side, so OnBeginDrag passes 1 to ShowMubiao.
    /// </summary>
    public void CardWuzhuangfenliuInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "防御分流";
        this.cardClassName = "Wuzhuangfenliu";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    11,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "为指定单位和随机1个单位+",
                    "[[dun",
                    "盾",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.onlyOur = true;
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }
    
    
    // '轻甲'
    public void CardQingjia(Character c)
    {
        // A shield through GetDun: 4 at level 1.
        GetDun(c);
    }
    
    /// <summary>
    /// Cost 0; the preview reads '+4盾' when the hero has no 防御.
    /// </summary>
    public void CardQingjiaInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "轻甲";
        this.cardClassName = "Qingjia";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[dun",
                    "盾",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // '守护'
    public void CardShouhu(Character c)
    {
        // Shields the target, then moves it to slot 0 with ToPosition and has cm.OurRolePaiLie lay
        // out our row again.
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
        BaseCard.ToPosition(c, 0);
        BaseCard.cm.OurRolePaiLie();
    }

    /// <summary>
    /// Cost 1, limited to our side, with shield 7 at both levels. Its effect, CardGuangzhan, moves
    /// the target one slot back.
    /// </summary>
    public void CardGuangzhanInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "后撤";
        this.cardClassName = "Guangzhan";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    7,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "为我方目标+",
                    "[[dun",
                    "盾",
                    "并移动到最前排",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
        this.onlyOur = true;
    }

    /// <summary>
    /// Shields the target, then moves it from its index to index + 1. Example: at index 1 of 4, one
    /// swap with index 2. At the last slot ToPosition clamps n so nothing moves. The index comes
    /// from myCharacterList, while ToPosition uses characterList for teamN 0 units.
    /// </summary>
    public void CardGuangzhan(Character c)
    {
        int nowDun = c.stateList.GetStateByName("盾");
        c.stateList.SetState("盾", nowDun + this.dun[(this.cardLevel - 1) * 4]);
        int index = BaseCard.cm.myCharacterList.IndexOf(c);
        BaseCard.ToPosition(c, index + 1);
        BaseCard.cm.OurRolePaiLie();
    }

    /// <summary>
    /// Moves c to slot n through repeated ChangCharacterPosition calls with each unit in between.
    /// teamN 0 units use cm.characterList and the rest cm.myCharacterList, and a teamN 0 unit sent
    /// to slot 0 outside a fight becomes cm.roleTurn. Example: index 3 and n 0 call with list[2],
    /// list[1] and list[0].
    /// </summary>
    public static void ToPosition(Character c, int n)
    {
        List<Character> list = BaseCard.cm.myCharacterList;
        if (c.teamN == 0)
        {
            list = BaseCard.cm.characterList;
            if (n == 0 && !BaseCard.cm.isFighting)
            {
                BaseCard.cm.roleTurn = c;
            }
        }
        int index = list.IndexOf(c);
        if (index > n)
        {
            for (int i = index - 1; i >= n; i--)
            {
                BaseCard.cm.ChangCharacterPosition(c, list.ToArray()[i], true);
            }
        }
        else if (index < n)
        {
            // An n past the end is clamped to the last index. Example: index 1 in a list of 4 with
            // n 10 becomes n 3, so the loop runs for i = 2 and 3.
            if (n >= list.ToArray().Length)
            {
                n = list.ToArray().Length - 1;
            }
            // ToArray is taken afresh on each pass, so each call sees any reordering left by the
            // previous one. A unit not in the list has index -1, which makes this loop start from
            // slot 0.
            for (int i = index + 1; i <= n; i++)
            {
                BaseCard.cm.ChangCharacterPosition(c, list.ToArray()[i], true);
            }
        }
    }

    public void CardShouhuInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "守护";
        this.cardClassName = "Shouhu";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    7,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "为我方目标+",
                    "[[dun",
                    "盾",
                    "并移动到最前排",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
        this.onlyOur = true;
    }

    /// <summary>
    /// Moves the target to slot 0 with no shield and lays out our row again.
    /// </summary>
    public void CardGouzhua(Character c)
    {
        BaseCard.ToPosition(c, 0);
        BaseCard.cm.OurRolePaiLie();
    }

    /// <summary>
    /// Cost 1 and limited to our side. The token list has one ']]', so padding is 4.
    /// </summary>
    public void CardGouzhuaInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "钩爪";
        this.cardClassName = "Gouzhua";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    10,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "将目标与最前排呼唤",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
        this.onlyOur = true;
    }

    /// <summary>
    /// Adds shield through GetDun, 14 at level 1, then calls the target manager's GetLiliang with
    /// -2, 2 and 0.
    /// </summary>
    public void CardGuoduwuzhuang(Character c)
    {
        this.GetDun(c);
        c.characterManager.GetLiliang(c, -2, 2, 0);
    }

    /// <summary>
    /// Cost 1 and limited to our side. The preview lists the '[[dun' value and the '力量' state
    /// token, which gets its colour and explanation in MakeInfo.
    /// </summary>
    public void CardGuoduwuzhuangInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "钢之炼金术";
        this.cardClassName = "Guoduwuzhuang";
        this.damage = new int[]
        {
                    14,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    14,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "增加",
                    "[[dun",
                    "盾(降低2点",
                    "力量",
                    "1回合)",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.onlyOur = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    public void CardFusu(Character c)
    {
        // Adds the gudingzhi slot to '毒', reads the new total, and hits the target for that amount
        // with the target passed as its own attacker. Example: 毒 3 plus 2 gives 5 and a hit of 5.
        int nowDu = c.stateList.GetStateByName("毒");
        c.stateList.SetState("毒", this.gudingzhi[(this.cardLevel - 1) * 4] + nowDu);
        nowDu = c.stateList.GetStateByName("毒");
        c.BeHit(nowDu, c, 0, 1f);
    }

    /// <summary>
    /// Cost 1. The preview shows '[[gudingzhi' as 2 at level 1; tizhi is also set but the effect
    /// does not read it.
    /// </summary>
    public void CardFusuInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "毒爆";
        this.cardClassName = "Fusu";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.tizhi = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    10,
                    0,
                    0,
                    0
        };
        this.gudingzhi = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    10,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[gudingzhi",
                    "毒素,并造成等同于毒素的伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    // '回复秘术',
    public void CardHuifumishu(Character c)
    {
        // Heals by the tizhi slot: 18 at level 1 and 14 at level 2.
        c.nowLife += this.tizhi[(this.cardLevel - 1) * 4];
    }
    /// <summary>
    /// Cost 2; the '[[tizhi' preview shows tizhi[cardLevel - 1] in black, 18 at level 1.
    /// </summary>
    public void CardHuifumishuInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "回复秘术";
        this.cardClassName = "Huifumishu";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.tizhi = new int[]
        {
                    18,
                    0,
                    0,
                    0,
                    14,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "召唤";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[tizhi",
                    "血\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 0;
        this.atimes = 0;
    }

    //『龙雷』
    public void CardLonglei(Character c)
    {

        // Three hits. isZhixiang is false, so MultipleAttack chooses a random enemy on every pass
        // and the pick made here is replaced before the first hit.
        this.atimes = this.atimesN;
        this.targetCharacter = CharacterManager.getRandomOne(BaseCard.cm.characterList);
        Debug.Log(this.atimes);
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 3 with damage 11 at level 1 and 120 at level 2; the preview shows '11x3' with no hero
    /// 力量.
    /// </summary>
    public void CardLongleiInit()
    {
        this.cardCost = 3;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "龙雷";
        this.cardClassName = "Longlei";
        this.damage = new int[]
        {
                    11,
                    0,
                    0,
                    0,
                    120,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 3;
        this.atimes = 0;
    }

    // 【魔法投石】
    public void CardMofatoushi(Character c)
    {
        // isZhixiang is false, so the passed c is replaced by a random enemy on each of the 4
        // hits.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 2 with damage 30 and 4 hits, shown as '30x4' with no hero 力量.
    /// </summary>
    public void CardMofatoushiInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "魔法投石";
        this.cardClassName = "Mofatoushi";
        this.damage = new int[]
        {
                    30,
                    0,
                    0,
                    0,
                    7,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害(随机目标)\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 4;
        this.atimes = 0;
    }

    // 【攻击】
    public void CardJianji(Character c)
    {
        // Creates a fresh Jianji card at the screen centre, moves it from cm.linshiList into
        // cm.shoupaiList under cm.spq and marks it yiChu, then starts atimesN hits on c. If the
        // copy is played, its own MultipleAttack destroys it after its last hit.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        BaseCard baseCard = BaseCard.cm.CreateCard(this.cardClassName, new Vector2(Screen.width / 2, Screen.height / 2), false);
        BaseCard.cm.PutCardToAnotherList(baseCard, BaseCard.cm.linshiList, BaseCard.cm.shoupaiList, BaseCard.cm.spq);
        baseCard.yiChu = true;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 1 with damage 8 and 2 hits on the picked target, previewed as '8x2'.
    /// </summary>
    public void CardJianjiInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "攻击";
        this.cardClassName = "Jianji";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 2;
        this.atimes = 0;
    }

    // 【干扰】
    public void CardNianye(Character c)
    {

    }
    /// <summary>
    /// Status card: CardFun counts it in statusNumber. It needs no target and is exhausted on use.
    /// The token '粘液' is coloured only if it is a known state name.
    /// </summary>
    public void CardNianyeInit()
    {
        this.cardCost = 1;
        this.CardType = "status";
        this.cardTypeName = "状态";
        this.cardName = "干扰";
        this.cardClassName = "Nianye";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "粘液",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.xiaohao = true;
        this.atimesN = 2;
        this.atimes = 0;
    }
    // 【祭祀】
    public void CardJisi(Character c)
    {
        // Opens the hand picker to exhaust one card, then stores 'CardJisiDelay' with c through
        // DelayZhuru.
        BaseCard.cm.SelectCardSToDoSomething("Xiaohao", true, 1, "shoupaiqu");
        this.DelayZhuru(c);
    }

    /// <summary>
    /// Stores 'Card' + cardClassName + 'Delay', this card and the array [c] on cm, overwriting any
    /// entry stored earlier. The named method must exist and take one Character for Runfun-style
    /// invocation.
    /// </summary>
    public void DelayZhuru(Character c)
    {
        BaseCard.cm.delayFun = "Card" + this.cardClassName + "Delay";
        BaseCard.cm.delayFunBaseCard = this;
        BaseCard.cm.delayFunArgs = new object[]
        {
                    c
        };
    }

    /// <summary>
    /// Deferred half of Jisi: adds 2 to cm.fjcnl.
    /// </summary>
    public void CardJisiDelay(Character c)
    {
        BaseCard.cm.fjcnl += 2;
    }

    /// <summary>
    /// Cost 0 and untargeted; its effect depends on the hand picker and the stored Delay.
    /// </summary>
    public void CardJisiInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "祭祀";
        this.cardClassName = "Jisi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "消耗一张牌，回复1能量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }
    // 『血祭』
    public void CardXueji(Character c)
    {
        // Hits the picked unit, which is on our side because onlyOur is set, for damage[cardLevel
        // - 1] through CommonBeHit, then adds 1 to cm.fjcnl.
        this.CommonBeHit(c, 0);
        BaseCard.cm.fjcnl += 1;
    }

    /// <summary>
    /// Cost 0 with damage 5 at level 1.
    /// </summary>
    public void CardXuejiInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "血祭";
        this.cardClassName = "Xueji";
        this.damage = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "对有方单位造成",
                    "[[damage",
                    "点伤害，回复1能量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.onlyOur = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 2;
        this.atimes = 0;
    }

    private bool tebiede = false;

    /// <summary>
    /// Draws 3 cards and adds 3 to cm.fjcnl.
    /// </summary>
    public void CardZuiqiangkaiju(Character c)
    {
        BaseCard.cm.Choupai(3);
        BaseCard.cm.fjcnl += 3;
    }

    /// <summary>
    /// Cost 0, exhausted on use, and isGuyou false.
    /// </summary>
    public void CardZuiqiangkaijuInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "最强开局";
        this.cardClassName = "Zuiqiangkaiju";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "回复3能量，抽3张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.isGuyou = false;
        this.xiaohao = true;
        this.atimesN = 2;
        this.atimes = 0;
    }

    /// <summary>
    /// Draws 2 cards.
    /// </summary>
    public void CardJixiekuochong(Character c)
    {
        BaseCard.cm.Choupai(2);
    }


    /// <summary>
    /// Cost 1, untargeted and exhausted on use.
    /// </summary>
    public void CardJixiekuochongInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "机械扩充";
        this.cardClassName = "Jixiekuochong";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "抽两张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.xiaohao = true;
        this.atimesN = 2;
        this.atimes = 0;
    }

    // '带甲破'
    public void CardDaijiapo(Character c)
    {
        // Hits c once directly, then starts a chain of atimesN more hits. isZhixiang is true, so
        // the chain hits the random enemy chosen here, which may be c again. Example: damage 5
        // gives 5 on c and 5 on a random enemy.
        this.CommonBeHit(c, 0);
        this.atimes = this.atimesN;
        this.targetCharacter = CharacterManager.getRandomOne(BaseCard.cm.characterList);
        this.MultipleAttack();
    }

    /// <summary>
    /// CardType is 'skill', so this counts in skillNumber even though it deals damage.
    /// </summary>
    public void CardDaijiapoInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "双刃";
        this.cardClassName = "Daijiapo";
        this.damage = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害,对随机单位再次伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    // '战地规划'
    public void CardZhandiguihua(Character c)
    {
        // Raises cm.renkou by one.
        BaseCard.cm.renkou += 1;

    }

    /// <summary>
    /// Cost 2 and untargeted.
    /// </summary>
    public void CardZhandiguihuaInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "战地规划";
        this.cardClassName = "Zhandiguihua";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "人口上线增加1\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 2;
        this.atimes = 0;
    }

    public void CardChifeng(Character c)
    {
        // Stores 'CardChangguidaji' with c and this card, so a call through that entry runs
        // Changguidaji's code with this card's damage of 13 and atimesN of 1. The exhaust picker
        // is opened after the entry is stored.
        this.DelayYubei(c, "CardChangguidaji");
        BaseCard.cm.SelectCardSToDoSomething("Xiaohao", true, 1, "shoupaiqu");
    }

    /// <summary>
    /// Like DelayZhuru, but it takes the method name from the caller. It writes the same three cm
    /// fields and overwrites any entry stored earlier.
    /// </summary>
    public void DelayYubei(Character c, string name)
    {
        BaseCard.cm.delayFun = name;
        BaseCard.cm.delayFunArgs = new object[]
        {
                    c
        };
        BaseCard.cm.delayFunBaseCard = this;
    }

    /// <summary>
    /// Cost 1 with damage 13 at level 1. Only the stored Changguidaji call deals the damage.
    /// </summary>
    public void CardChifengInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "破风击";
        this.cardClassName = "Chifeng";
        this.damage = new int[]
        {
                    13,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };

        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "消耗一张牌，造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;

        
    }

    /// <summary>
    /// Opens the hand picker to exhaust two cards, with no other effect.
    /// </summary>
    public void CardCucaodashu(Character c)
    {
        BaseCard.cm.SelectCardSToDoSomething("Xiaohao", true, 2, "shoupaiqu");
    }

    /// <summary>
    /// Cost 1. isZhixiang is true, so it needs a dragged target even though the effect does not use
    /// c.
    /// </summary>
    public void CardCucaodashuInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "技能";
        this.cardName = "粗糙大叔";
        this.cardClassName = "Cucaodashu";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "消耗一张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 2;
        this.atimes = 0;
    }

    // '王者一击'
    public void CardWangzheyiji(Character c)
    {
        // Standard single-target chain: atimesN hits on c, one every 0.2 seconds.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 3 with damage 20 at level 1 and 28 at level 2, in one hit.
    /// </summary>
    public void CardWangzheyijiInit()
    {
        this.cardCost = 3;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "王者一击";
        this.cardClassName = "Wangzheyiji";
        this.damage = new int[]
        {
                    20,
                    0,
                    0,
                    0,
                    28,
                    0,
                    0,
                    0
        };

        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Standard single-target chain on c.
    /// </summary>
    public void CardJingzhundaji(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 1 with damage 12 at level 1 and 15 at level 2.
    /// </summary>
    public void CardJingzhundajiInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "精准打击";
        this.cardClassName = "Jingzhundaji";
        this.damage = new int[]
        {
                    12,
                    0,
                    0,
                    0,
                    15,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Attacks, then permanently adds the dun slots to the damage slots of this card object.
    /// Example at level 1: 6, then 9, then 12 on later plays. The hit already read the old value at
    /// the start of the chain.
    /// </summary>
    public void CardLianhuan(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
        this.damage[0] += this.dun[0];
        this.damage[4] += this.dun[4];
    }

    /// <summary>
    /// Two ']]'-free rows share one line here: the '[[dun' value is the per-play growth of 3.
    /// </summary>
    public void CardLianhuanInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "连续挥舞";
        this.cardClassName = "Lianhuan";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    3,
                    0,
                    0,
                    0,
                    5,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害",
                    ",每次使用在本场战斗伤害增加",
                    "[[dun",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardHengsao(Character c)
    {
        // Hits every unit in cm.characterList for the damage slot, from cm.myCharacter, in a
        // single call.
        CharacterManager.HitAll(BaseCard.cm.characterList, this.damage[(this.cardLevel - 1) * 4], BaseCard.cm.myCharacter);
    }

    /// <summary>
    /// Cost 2 and untargeted, with damage 11 at level 1.
    /// </summary>
    public void CardHengsaoInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "攻击";
        this.cardName = "横扫";
        this.cardClassName = "Hengsao";
        this.damage = new int[]
        {
                    11,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "对所有单位造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardChangguidaji(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    public void CardChangguidajiInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "常规打击";
        this.cardClassName = "Changguidaji";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Standard single-target chain on c.
    /// </summary>
    public void CardHuimie(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 3 with damage 27 at level 1.
    /// </summary>
    public void CardHuimieInit()
    {
        this.cardCost = 3;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "毁灭";
        this.cardClassName = "Huimie";
        this.damage = new int[]
        {
                    27,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成25点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Hits c, draws a card, and calls CharacterManager.Fangpai with 1 and 'Wuxianhuoqiu'. The draw
    /// happens right after the first hit, not after the whole chain.
    /// </summary>
    public void CardWuxianhuoqiu(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
        BaseCard.cm.Choupai(1);
        CharacterManager.Fangpai(1, "Wuxianhuoqiu");
    }

    /// <summary>
    /// Cost 1 with damage 8 at both levels.
    /// </summary>
    public void CardWuxianhuoqiuInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "无限火球";
        this.cardClassName = "Wuxianhuoqiu";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害，抽一张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardJifeng(Character c)
    {
        // Adds 8 only when current life exactly equals maximum life; a unit at 29/30 takes the
        // base damage alone. Example at level 1: 14 against a full unit, 6 otherwise.
        if (c.maxLife == c.nowLife)
        {
            c.BeHit(this.damage[(this.cardLevel - 1) * 4] + 8, BaseCard.cm.myCharacter, 0, 1f);
            return;
        }
        c.BeHit(this.damage[(this.cardLevel - 1) * 4], BaseCard.cm.myCharacter, 0, 1f);
    }

    /// <summary>
    /// Cost 1 with base damage 6.
    /// </summary>
    public void CardJifengInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "疾风刺";
        this.cardClassName = "Jifeng";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害(如果多方满血此伤害+8)\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardYunshi(Character c)
    {
        // Hits for the damage slot times cm.fjcnl, then zeroes fjcnl. With fjcnl 0 the hit is 0.
        // Example: 10 × 3 = 30.
        c.BeHit(this.damage[(this.cardLevel - 1) * 4] * BaseCard.cm.fjcnl, BaseCard.cm.myCharacter, 0, 1f);
        BaseCard.cm.fjcnl = 0;
    }

    /// <summary>
    /// Cost 0 with a multiplier of 10 at level 1.
    /// </summary>
    public void CardYunshiInit()
    {
        this.cardCost = 0;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "坠星";
        this.cardClassName = "Yunshi";
        this.damage = new int[]
        {
                    10,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "消耗所有能量造成能量*",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardLiuxingpao(Character c)
    {
        // Adds the gudingzhi slot to '毒' with no direct hit: 5 at level 1.
        int nowDu = c.stateList.GetStateByName("毒");
        c.stateList.SetState("毒", this.gudingzhi[(this.cardLevel - 1) * 4] + nowDu);
    }

    /// <summary>
    /// CardType is 'attack', so it counts in attackNumber and can fire the 暴躁 hook, though the
    /// effect only adds poison.
    /// </summary>
    public void CardLiuxingpaoInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "毒弹";
        this.cardClassName = "Liuxingpao";
        this.damage = new int[]
        {
                    24,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.gudingzhi = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[gudingzhi",
                    "中毒\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardBingchuan(Character c)
    {
        // Hits c through a chain, then draws one card right after the first hit.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
        BaseCard.cm.Choupai(1);
    }

    /// <summary>
    /// Cost 2 with damage 11 at level 1.
    /// </summary>
    public void CardBingchuanInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "冰川";
        this.cardClassName = "Bingchuan";
        this.damage = new int[]
        {
                    11,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "抽一张牌,造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }
    /// <summary>
    /// Sets current life to maximum life.
    /// </summary>
    public void CardChongsheng(Character c)
    {
        c.nowLife = c.maxLife;
    }

    /// <summary>
    /// Cost 3, targeted and exhausted on use.
    /// </summary>
    public void CardChongshengInit()
    {
        this.cardCost = 3;
        this.CardType = "skill";
        this.cardTypeName = "";
        this.cardName = "重生";
        this.cardClassName = "Chongsheng";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "以单位回复全部生命\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardChengzhang(Character c)
    {
        // Raises maxLife by the Damage property: 5 at level 1 and 8 at level 2.
        c.maxLife += this.Damage;
        c.nowLife = c.nowLife;
    }

    /// <summary>
    /// Shortcut for damage slot (cardLevel - 1) * 4, the index used by the effects rather than the
    /// one used by the preview.
    /// </summary>
    public int Damage
    {
        get
        {
            return this.damage[(this.cardLevel - 1) * 4];
        }
    }

    /// <summary>
    /// Cost 1; the preview shows the same slot-0 value at level 1.
    /// </summary>
    public void CardChengzhangInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "";
        this.cardName = "成长";
        this.cardClassName = "Chengzhang";
        this.damage = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "增加",
                    "[[damage",
                    "最大生命并回复相应生命\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Hits tar for damage[cardLevel - 1] + exDamage from cm.myCharacter. The index is cardLevel -
    /// 1, which is the same as slot (cardLevel - 1) * 4 only at level 1.
    /// </summary>
    public void CommonBeHit(Character tar, int exDamage)
    {
        tar.BeHit(this.damage[this.cardLevel - 1] + exDamage, BaseCard.cm.myCharacter, 0, 1f);
    }

    public void CardGuao(Character c)
    {
        // Adds 10 when myCharacterList holds exactly one unit. Example: 16 rather than 6 at level
        // 1.
        if (BaseCard.cm.myCharacterList.ToArray().Length == 1)
        {
            c.BeHit(this.damage[this.cardLevel - 1] + 10, BaseCard.cm.myCharacter, 0, 1f);
            return;
        }
        c.BeHit(this.damage[this.cardLevel - 1], BaseCard.cm.myCharacter, 0, 1f);
    }

    /// <summary>
    /// Cost 1 with base damage 6.
    /// </summary>
    public void CardGuaoInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "孤傲";
        this.cardClassName = "Guao";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害(场上只有1个单位伤害+10)\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardZhaohuankulouren(Character c)
    {
        // Makes three 'kulouren' units with daojishi 1, passing the target's index each time. If c
        // is not in myCharacterList, the index is -1.
        int index = BaseCard.cm.myCharacterList.IndexOf(c);
        for (int i = 0; i < 3; i++)
        {
            Character character = BaseCard.cm.MakeOurRole("kulouren", index, 0);
            character.daojishi = 1;
        }
    }

    /// <summary>
    /// Cost 2, limited to our side and exhausted on use.
    /// </summary>
    public void CardZhaohuankulourenInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardTypeName = "";
        this.cardName = "召唤骷髅";
        this.cardClassName = "Zhaohuankulouren";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "在指定单位前方召唤3个骷髅人存在1回合\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardWuqiSheshouzhigong(Character c)
    {
        // Appends '[射手]' to CNname and zhiye, adds 33 to baojilv, and sends the unit to the last
        // slot of myCharacterList. Playing it again adds another tag.
        c.CNname += "[射手]";
        c.zhiye.Add("[射手]");
        c.baojilv += 33f;
        BaseCard.ToPosition(c, BaseCard.cm.myCharacterList.ToArray().Length - 1);
    }

    /// <summary>
    /// Status card at cost 0 and price 50, which rolls 35 to 65.
    /// </summary>
    public void CardWuqiSheshouzhigongInit()
    {

        this.cardCost = 0;
        this.CardType = "status";
        this.cardTypeName = "武器";
        this.cardName = "射手之弓";
        this.cardClassName = "WuqiSheshouzhigong";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "将单位变为射手暴击率+33%\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 50;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardSheshou(Character c)
    {
        // Same tag and move as CardWuqiSheshouzhigong, without the crit rate.
        c.CNname += "[射手]";
        c.zhiye.Add("[射手]");
        BaseCard.ToPosition(c, BaseCard.cm.myCharacterList.ToArray().Length - 1);
    }

    /// <summary>
    /// Cost 1, limited to our side and exhausted on use.
    /// </summary>
    public void CardSheshouInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardTypeName = "";
        this.cardName = "射手证书";
        this.cardClassName = "Sheshou";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "将单位变为射手并使其后退!\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardXunjie(Character c)
    {
        // Adds 2 attacks and halves the unit's damage, rounding down. Example: 7 becomes 3.
        c.atimesN += 2;
        c.damage = (int)Mathf.Floor(c.damage / 2f);
    }

    public void CardXunjieInit()
    {
        // Cost 2, limited to our side and exhausted on use.
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardTypeName = "";
        this.cardName = "迅捷";
        this.cardClassName = "Xunjie";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "指定单位攻击次数+2并使其攻击力下降50%\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardJihuo(Character c)
    {
        // Hits for damage[cardLevel - 1] plus 3 per unit in myCharacterList. Example: three units
        // give 6 + 9 = 15.
        c.BeHit(this.damage[this.cardLevel - 1] + 3 * BaseCard.cm.myCharacterList.ToArray().Length, BaseCard.cm.myCharacter, 0, 1f);
    }

    /// <summary>
    /// Cost 2 with base damage 6.
    /// </summary>
    public void CardJihuoInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "集火";
        this.cardClassName = "Jihuo";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "(+3*单位数量)伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardXianxingdaji(Character c)
    {
        // Hits c through a chain, then draws one card after the first hit.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
        BaseCard.cm.Choupai(1);
    }

    /// <summary>
    /// Cost 1 with damage 7 at level 1.
    /// </summary>
    public void CardXianxingdajiInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "先行打击";
        this.cardClassName = "Xianxingdaji";
        this.damage = new int[]
        {
                    7,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害并抽一张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardBopi(Character c)
    {
        // Against a full-life target, 8 is written into damage[0] and taken back off after.
        // MultipleAttack reads the slot in its first pass, which runs inside this call, so the
        // single hit includes it. Only slot 0 is raised, so the bonus exists at level 1 only.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        bool bonusAdded = false;
        if (c.nowLife == c.maxLife)
        {
            this.damage[0] += 8;
            bonusAdded = true;
        }
        this.MultipleAttack();
        if (bonusAdded)
        {
            this.damage[0] -= 8;
        }
    }

    /// <summary>
    /// Cost 1 with base damage 5, so the full-life hit is 13.
    /// </summary>
    public void CardBopiInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "剥皮";
        this.cardClassName = "Bopi";
        this.damage = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害（满血时造成伤害+8）\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardYaohaidaji(Character c)
    {
        // Two hits instead of atimesN when the target is at or below half its maximum life.
        // Example: 20 of 40 gives two hits of 10; 21 of 40 gives one.
        this.atimes = this.atimesN;
        Debug.Log("zhongchuang");
        if (c.nowLife <= c.maxLife * 0.5f)
        {
            this.atimes = 2;
        }
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 2 with damage 10 at level 1.
    /// </summary>
    public void CardYaohaidajiInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "要害打击";
        this.cardClassName = "Yaohaidaji";
        this.damage = new int[]
        {
                    10,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害，如果生命小于50%则造成双重打击\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardPojunchongfeng(Character c)
    {
        // Stores 'CardPojunchongfengDelay' with c before opening the exhaust picker, the reverse
        // of CardJisi's order, with the same stored values.
        this.DelayZhuru(c);
        BaseCard.cm.SelectCardSToDoSomething("Xiaohao", true, 1, "shoupaiqu");
    }

    /// <summary>
    /// Deferred attack: atimesN hits on the stored target.
    /// </summary>
    public void CardPojunchongfengDelay(Character c)
    {
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 2 with damage 16 at level 1 and 24 at level 2.
    /// </summary>
    public void CardPojunchongfengInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "残忍爪击";
        this.cardClassName = "Pojunchongfeng";
        this.damage = new int[]
        {
                    16,
                    0,
                    0,
                    0,
                    24,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "对指定单位造成",
                    "[[damage",
                    "伤害,并消耗一张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardZhongren(Character c)
    {
        // Targets the front enemy and sets targetType to 'qianpai'. isZhixiang is false, so every
        // hit goes to the front. cm.characterList must not be empty, or reading index 0 throws
        // before MultipleAttack's own check.
        this.atimes = this.atimesN;
        this.targetCharacter = BaseCard.cm.characterList.ToArray()[0];
        this.targetType = "qianpai";
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 2 and untargeted, with damage 18 at level 1.
    /// </summary>
    public void CardZhongrenInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "";
        this.cardName = "破军冲锋";
        this.cardClassName = "Zhongren";
        this.damage = new int[]
        {
                    18,
                    0,
                    0,
                    0,
                    24,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "对最前排单位造成",
                    "[[damage",
                    "伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardDulong(Character c)
    {
        // For each enemy, adds the gudingzhi slot to '毒' (5) and calls GetLiliang with the negated
        // damage slot (-2), 2 and 0. targetCharacter ends on the last enemy. No hit is made.
        foreach (Character enemy in BaseCard.cm.characterList)
        {
            this.targetCharacter = enemy;
            int nowDu = enemy.stateList.GetStateByName("毒");
            enemy.stateList.SetState("毒", this.gudingzhi[(this.cardLevel - 1) * 4] + nowDu);
            enemy.characterManager.GetLiliang(enemy, -1 * this.damage[(this.cardLevel - 1) * 4], 2, 0);
        }
    }

    /// <summary>
    /// Cost 2, untargeted and exhausted on use; two ']]' tokens leave padding at 3.
    /// </summary>
    public void CardDulongInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardTypeName = "精准打击";
        this.cardName = "毒刃";
        this.cardClassName = "Dulong";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    7,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.gudingzhi = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "使所有敌人减少",
                    "[[damage",
                    "力量(1回合)\n",
                    "]]",
                    "[[gudingzhi",
                    "中毒\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.xiaohao = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    public void CardDuren(Character c)
    {
        // Adds the gudingzhi slot to '毒' before the first hit, so the hit lands on an
        // already-poisoned target.
        this.atimes = this.atimesN;
        this.targetCharacter = c;
        int nowDu = c.stateList.GetStateByName("毒");
        c.stateList.SetState("毒", this.gudingzhi[(this.cardLevel - 1) * 4] + nowDu);
        this.MultipleAttack();
    }

    /// <summary>
    /// Cost 1 with damage 6 and poison 3 at level 1.
    /// </summary>
    public void CardDurenInit()
    {
        this.cardCost = 1;
        this.CardType = "attack";
        this.cardTypeName = "精准打击";
        this.cardName = "毒刃";
        this.cardClassName = "Duren";
        this.damage = new int[]
        {
                    6,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    7,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.gudingzhi = new int[]
        {
                    3,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成6点伤害";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害\n",
                    "]]",
                    "[[gudingzhi",
                    "中毒\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 10;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.atimesN = 1;
        this.atimes = 0;
    }

    /// <summary>
    /// Does not set atimesN, atimes or xiaohao, so values left by an earlier Init on the same
    /// object carry over. Price 8 rolls 6 to 10.
    /// </summary>
    public void CardMengjiInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardName = "碎骨";
        this.cardTypeName = "攻击";
        this.cardClassName = "Mengji";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成8点伤害,使敌方脆弱";
        this.cardInfoList = new string[]
        {
                    "造成",
                    "[[damage",
                    "伤害",
                    ",脆弱",
                    "*2\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 8;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    /// <summary>
    /// Hits for damage[cardLevel - 1]; if the target survives with life above 0, it adds 2 to '脆弱'
    /// and re-renders the target's states for 'CardFun'.
    /// </summary>
    public void CardMengji(Character c)
    {
        c.BeHit(this.damage[this.cardLevel - 1], BaseCard.cm.myCharacter, 0, 1f);
        if (c.nowLife > 0)
        {
            int nowCuiruo = c.stateList.GetStateByName("脆弱");
            c.stateList.SetState("脆弱", nowCuiruo + 2);
            c.stateList.RendList(c, "CardFun");
        }
    }

    /// <summary>
    /// Adds a timed '盾' StateDataItem to cm.myCharacter, not to c, built from the dun slot, 1 and 0
    /// with the 'CardFun' end-time names, then re-renders the hero's states.
    /// </summary>
    public void CardFangyu(Character c)
    {
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        BaseCard.cm.myCharacter.stateDataList.Add(new StateDataItem("盾", this.dun[(this.cardLevel - 1) * 4], 1, 0, BaseCard.cm.myCharacter, endTimeType));
        BaseCard.cm.myCharacter.stateList.RendList(BaseCard.cm.myCharacter, "CardFun");
    }

    /// <summary>
    /// Cost 1 and untargeted. Price 12 rolls 8 to 16.
    /// </summary>
    public void CardFangyuInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "防御";
        this.cardTypeName = "技能";
        this.cardClassName = "Fangyu";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color><color=#FFFbba>护盾</color>\n";
        this.cardInfoList = new string[]
        {
                    "获得",
                    "[[dun",
                    "盾\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
    }

    /// <summary>
    /// Adds a '力量' StateDataItem to c built from 0, -1 and the damage slot, then re-renders for
    /// 'CardFun'.
    /// </summary>
    public void CardLiliangzhufu(Character c)
    {
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        c.stateDataList.Add(new StateDataItem("力量", 0, -1, this.damage[(this.cardLevel - 1) * 4], c, endTimeType));
        c.stateList.RendList(c, "CardFun");
    }

    /// <summary>
    /// Cost 2, targeted and exhausted on use; the display name is '防御'.
    /// </summary>
    public void CardLiliangzhufuInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardName = "防御";
        this.cardTypeName = "技能";
        this.cardClassName = "Liliangzhufu";
        this.damage = new int[]
        {
                    1,
                    0,
                    0,
                    0,
                    2,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "每回合增加",
                    "[[damage",
                    "点",
                    "力量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.xiaohao = true;
    }

    /// <summary>
    /// Shield through GetDun, then a '力量' StateDataItem built from the damage slot, 3 and 0, then a
    /// re-render for 'CardFun'.
    /// </summary>
    public void CardGongshoujianbei(Character c)
    {
        this.GetDun(c);
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        c.stateDataList.Add(new StateDataItem("力量", this.damage[(this.cardLevel - 1) * 4], 3, 0, c, endTimeType));
        c.stateList.RendList(c, "CardFun");
    }

    /// <summary>
    /// Cost 1, not exhausted; two ']]' tokens leave padding at 3. Price 40 rolls 28 to 52.
    /// </summary>
    public void CardGongshoujianbeiInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "攻守兼备";
        this.cardTypeName = "技能";
        this.cardClassName = "Gongshoujianbei";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    4,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    5,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "获得",
                    "[[dun",
                    "点",
                    "盾\n",
                    "]]",
                    "获得",
                    "[[damage",
                    "力量",
                    "(3回合)\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 40;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.xiaohao = false;
    }

    public void CardZhanyifeiteng(Character c)
    {
        // Adds a '力量' StateDataItem built from the damage slot, 2 and 0 to every ally in a copy of
        // myCharacterList, re-rendering each one in turn.
        Character[] allies = BaseCard.cm.myCharacterList.ToArray();
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        for (int i = 0; i < allies.Length; i++)
        {
            allies[i].stateDataList.Add(new StateDataItem("力量", this.damage[(this.cardLevel - 1) * 4], 2, 0, allies[i], endTimeType));
            allies[i].stateList.RendList(allies[i], "CardFun");
        }
    }

    /// <summary>
    /// Cost 1, untargeted and exhausted on use. Price 30 rolls 21 to 39.
    /// </summary>
    public void CardZhanyifeitengInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "战意沸腾";
        this.cardTypeName = "技能";
        this.cardClassName = "Zhanyifeiteng";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    4,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    5,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "所有友方单位获得",
                    "[[damage",
                    "力量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 30;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.xiaohao = true;
    }

    public void CardWuqiLiezhua(Character c)
    {
        // Adds 2 to the target manager's damage and 20 to baojilv.
        c.characterManager.damage += 2;
        c.baojilv += 20f;
    }

    /// <summary>
    /// Status card at cost 0. The tokens hold literal numbers rather than value slots, so the
    /// preview does not follow the damage array. Price 60 rolls 42 to 78.
    /// </summary>
    public void CardWuqiLiezhuaInit()
    {
        this.cardCost = 0;
        this.CardType = "status";
        this.cardName = "猎爪";
        this.cardTypeName = "武器";
        this.cardClassName = "WuqiLiezhua";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "伤害+",
                    "2 暴击率+20%",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 60;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
    }

    public void CardWuqiHuangjinshengjian(Character c)
    {
        // Adds 6 damage, 0.5 to baojiShanghai and 20 to baojilv.
        c.characterManager.damage += 6;
        c.baojiShanghai += 0.5f;
        c.baojilv += 20f;
    }

    /// <summary>
    /// Status card at cost 1. Price 30 rolls 21 to 39.
    /// </summary>
    public void CardWuqiHuangjinshengjianInit()
    {
        this.cardCost = 1;
        this.CardType = "status";
        this.cardName = "黄金圣剑";
        this.cardTypeName = "武器";
        this.cardClassName = "WuqiHuangjinshengjian";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "伤害+",
                    "6 暴击伤害+50% 暴击率+20%",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 30;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
    }

    public void CardWuqiYongbinghujia(Character c)
    {
        // Adds the dun slot to hujiajiacheng: 1 at level 1 and 2 at level 2.
        c.hujiajiacheng += this.dun[(this.cardLevel - 1) * 4];
    }

    /// <summary>
    /// Status card at cost 0; the preview shows '[[dun' as dun plus the hero's 防御.
    /// </summary>
    public void CardWuqiYongbinghujiaInit()
    {
        this.cardCost = 0;
        this.CardType = "status";
        this.cardName = "佣兵盔甲";
        this.cardTypeName = "武器";
        this.cardClassName = "WuqiYongbinghujia";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    1,
                    0,
                    0,
                    0,
                    2,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "护甲加成+",
                    "[[dun",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 50;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
    }

    public void CardWuqiZhanfu(Character c)
    {
        // Adds 4 to the target manager's damage.
        c.characterManager.damage += 4;
    }

    /// <summary>
    /// Status card at cost 0. Price 50 rolls 35 to 65.
    /// </summary>
    public void CardWuqiZhanfuInit()
    {
        this.cardCost = 0;
        this.CardType = "status";
        this.cardName = "战斧";
        this.cardTypeName = "武器";
        this.cardClassName = "WuqiZhanfu";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "伤害+",
                    "4",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 50;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.onlyOur = true;
    }

    public void CardWuqiMujian(Character c)
    {
        // Adds 2 to the target manager's damage.
        c.characterManager.damage += 2;
    }

    /// <summary>
    /// Status card at cost 0. Price 30 rolls 21 to 39.
    /// </summary>
    public void CardWuqiMujianInit()
    {
        this.cardCost = 0;
        this.CardType = "status";
        this.cardName = "木剑";
        this.cardTypeName = "武器";
        this.cardClassName = "WuqiMujian";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "伤害+",
                    "2",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.onlyOur = true;
        this.cardPrice = 30;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardChaojixunlian(Character c)
    {
        // Adds 2 to the hero's heroPower whatever c is.
        BaseCard.cm.myCharacter.heroPower += 2;
    }

    /// <summary>
    /// Cost 1 and untargeted.
    /// </summary>
    public void CardChaojixunlianInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "肌肉训练";
        this.cardTypeName = "技能";
        this.cardClassName = "Chaojixunlian";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "增加2点攻击强度\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
    }

    public void CardChaojixunlianS(Character c)
    {
        // Reads the target's '力量' and adds it to the hero's heroPower. Example: a target with 力量 4
        // adds 4.
        int nowLiliang = c.stateList.GetStateByName("力量");
        BaseCard.cm.myCharacter.heroPower += nowLiliang;
    }

    /// <summary>
    /// Cost 3 and targeted, so the chosen unit's 力量 sets the gain.
    /// </summary>
    public void CardChaojixunlianSInit()
    {
        this.cardCost = 3;
        this.CardType = "skill";
        this.cardName = "肌肉训练(高阶)";
        this.cardTypeName = "技能";
        this.cardClassName = "ChaojixunlianS";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "增加相当于指定单位力量点攻击强度\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardZhongjizhanyi(Character c)
    {
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        // Adds a '力量' StateDataItem built from the target's current 力量, -1 and 1, without a
        // re-render call.
        int nowLiliang = c.stateList.GetStateByName("力量");
        c.stateDataList.Add(new StateDataItem("力量", nowLiliang, -1, 1, c, endTimeType));
    }

    /// <summary>
    /// Cost 2, targeted and exhausted on use.
    /// </summary>
    public void CardZhongjizhanyiInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardName = "大力神";
        this.cardTypeName = "技能";
        this.cardClassName = "Zhongjizhanyi";
        this.damage = new int[]
        {
                    2,
                    0,
                    0,
                    0,
                    3,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "每回合增加1点力量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = true;
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardJisu(Character c)
    {
        string[] endTimeType = new string[]
        {
                    "CardFun",
                    "BeforeMyTurn",
                    "AfterMyTurn"
        };
        // Adds a '力量' StateDataItem built from the damage slot, 3 and -1, then re-renders for
        // 'CardFun'.
        c.stateDataList.Add(new StateDataItem("力量", this.damage[(this.cardLevel - 1) * 4], 3, -1, c, endTimeType));
        c.stateList.RendList(c, "CardFun");
    }

    /// <summary>
    /// Cost 1, not exhausted; two ']]' tokens leave padding at 3.
    /// </summary>
    public void CardJisuInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "激素";
        this.cardTypeName = "技能";
        this.cardClassName = "Jisu";
        this.damage = new int[]
        {
                    3,
                    0,
                    0,
                    0,
                    4,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "获得<color=#ccFFba>8</color>点<color=#FFFbba>护盾</color>";
        this.cardInfoList = new string[]
        {
                    "+",
                    "[[damage",
                    "力量\n",
                    "]]",
                    "每回合衰减1\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.xiaohao = false;
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    /// <summary>
    /// Does not set atimesN, atimes or xiaohao, so values left by an earlier Init on the same
    /// object carry over.
    /// </summary>
    public void CardMozhuaInit()
    {
        this.cardCost = 2;
        this.CardType = "attack";
        this.cardName = "报复";
        this.cardTypeName = "攻击";
        this.cardClassName = "Mozhua";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "造成5附加0.3*损失生命值的伤害";
        this.cardInfoList = new string[]
        {
                    "造成5附加1*损失生命值的伤害\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    /// <summary>
    /// Life lost is read from cm.md's maxLife and nowLife, not from the target or the hero unit.
    /// </summary>
    public void CardMozhua(Character c)
    {
        // The bonus is 0.3 × life lost, truncated. Example: 8 + 0.3 × 25 = 15.5, which gives 15.
        c.BeHit((int)(this.damage[(this.cardLevel - 1) * 4] + (BaseCard.cm.md.maxLife - BaseCard.cm.md.nowLife) * 0.3f), BaseCard.cm.myCharacter, 0, 1f);
    }

    /// <summary>
    /// Cost 1, untargeted and exhausted on use. Price 40 rolls 28 to 52. The effect is CardLaipai.
    /// </summary>
    public void CardLaipaiInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "机会药水";
        this.cardTypeName = "技能";
        this.cardClassName = "Laipai";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "抽4张牌\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 40;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
        this.xiaohao = true;
    }

    public void CardDuxingzhadan(Character c)
    {
        // Adds a flat 5 to '毒'; the damage slot is not read.
        int nowDu = c.stateList.GetStateByName("毒");
        c.stateList.SetState("毒", 5 + nowDu);
    }

    /// <summary>
    /// Cost 0, targeted and exhausted on use. Price 35 rolls 24.5 to 45.5, shown as 24 to 46.
    /// </summary>
    public void CardDuxingzhadanInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardName = "毒性炸弹";
        this.cardTypeName = "技能";
        this.cardClassName = "Duxingzhadan";
        this.damage = new int[]
        {
                    5,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "造成5点中毒\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 35;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardLiliangGuoshi(Character c)
    {
        // Calls the target manager's GetLiliang with 0, 99 and 1.
        c.characterManager.GetLiliang(c, 0, 99, 1);
    }

    /// <summary>
    /// Cost 2. Price 110 rolls 77 to 143.
    /// </summary>
    public void CardLiliangGuoshiInit()
    {
        this.cardCost = 2;
        this.CardType = "skill";
        this.cardName = "力量果实";
        this.cardTypeName = "技能";
        this.cardClassName = "LiliangGuoshi";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "每回合增加1点力量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 110;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardNengliangyaoshui(Character c)
    {
        // Adds 2 to cm.fjcnl.
        BaseCard.cm.fjcnl += 2;
    }

    /// <summary>
    /// Cost 0, untargeted and exhausted on use.
    /// </summary>
    public void CardNengliangyaoshuiInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardName = "能量药水";
        this.cardTypeName = "技能";
        this.cardClassName = "Nengliangyaoshui";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "获得1点能量\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 40;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = false;
    }

    public void CardJingangYaoshui(Character c)
    {
        // A shield of 20 at level 1 through GetDun.
        this.GetDun(c);
    }

    /// <summary>
    /// Cost 0, limited to our side and exhausted on use. Price 55 rolls 38.5 to 71.5, shown as 38
    /// to 72.
    /// </summary>
    public void CardJingangYaoshuiInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardName = "金钢药水";
        this.cardTypeName = "技能";
        this.cardClassName = "JingangYaoshui";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    20,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "获得",
                    "[[dun",
                    "点",
                    "盾",
                    "\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 55;
        this.xiaohao = true;
        this.onlyOur = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardShengmingyaoshui(Character c)
    {
        // Heals 6 when the unit's characterName equals cm.heroName and 16 otherwise.
        if (c.characterName == BaseCard.cm.heroName)
        {
            c.nowLife += 6;
            return;
        }
        c.nowLife += 16;
    }

    /// <summary>
    /// Cost 0, targeted and exhausted on use.
    /// </summary>
    public void CardShengmingyaoshuiInit()
    {
        this.cardCost = 0;
        this.CardType = "skill";
        this.cardName = "生命药水";
        this.cardTypeName = "技能";
        this.cardClassName = "Shengmingyaoshui";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "对英雄/雇佣兵生命+6/16\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 30;
        this.xiaohao = true;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardLaipai(Character c)
    {
        // Draws 3 cards.
        BaseCard.cm.Choupai(3);
    }

    /// <summary>
    /// Cost 3, targeted and exhausted on use. One ']]' leaves padding at 4.
    /// </summary>
    public void CardJianhunchuanchengInit()
    {
        this.cardCost = 3;
        this.CardType = "skill";
        this.cardName = "护甲大师";
        this.cardTypeName = "技能";
        this.cardClassName = "Jianhunchuancheng";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "提升单位2点护甲加成",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
        this.xiaohao = true;
    }

    public void CardJianhunchuancheng(Character c)
    {
        // Adds a flat 2 to hujiajiacheng.
        c.hujiajiacheng += 2;
    }

    /// <summary>
    /// Cost 1 and targeted; the '[[dun' preview shows 8 when the hero has no 防御.
    /// </summary>
    public void CardDunfangInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "盾防";
        this.cardTypeName = "技能";
        this.cardClassName = "Dunfang";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "抽1张牌,获得",
                    "[[dun",
                    "点盾\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    public void CardDunfang(Character c)
    {
        // Shield through GetDun, 8 at level 1, then one card drawn.
        this.GetDun(c);
        BaseCard.cm.Choupai(1);
    }

    /// <summary>
    /// Three rows closed by three ']]' tokens, so padding is 2. The first row's '脆弱' token is
    /// coloured if it is a known state.
    /// </summary>
    public void CardYinxianjiaozhaInit()
    {
        this.cardCost = 1;
        this.CardType = "skill";
        this.cardName = "阴险狡诈";
        this.cardTypeName = "技能";
        this.cardClassName = "Yinxianjiaozha";
        this.damage = new int[]
        {
                    8,
                    0,
                    0,
                    0,
                    12,
                    0,
                    0,
                    0
        };
        this.dun = new int[]
        {
                    4,
                    0,
                    0,
                    0,
                    8,
                    0,
                    0,
                    0
        };
        this.cardLevel = 1;
        this.cardInfo = "抽2张牌";
        this.cardInfoList = new string[]
        {
                    "首发:使敌方",
                    "脆弱",
                    "*3\n",
                    "]]",
                    "造成",
                    "[[damage",
                    "点伤害\n",
                    "]]",
                    "孤立:暴击\n",
                    "]]"
        };
        this.cardInfoUI.text = "";
        this.cardNameUI.text = "";
        this.cardPrice = 12;
        this.CardCostUI.text = this.cardCost.ToString();
        this.isZhixiang = true;
    }

    /// <summary>
    /// The first matching branch wins. When cardNumberPer is 1, it adds 3 '脆弱' and deals no damage;
    /// otherwise, with exactly one card in cm.shoupaiList, it deals double damage; otherwise base
    /// damage. Example: damage 8 gives 16 with one card in hand.
    /// </summary>
    public void CardYinxianjiaozha(Character c)
    {
        if (BaseCard.cardNumberPer == 1)
        {
            int nowCuiruo = c.stateList.GetStateByName("脆弱");
            c.stateList.SetState("脆弱", nowCuiruo + 3);
            c.stateList.RendList(c, "CardFun");
            return;
        }
        if (BaseCard.cm.shoupaiList.ToArray().Length == 1)
        {
            c.BeHit(this.damage[this.cardLevel - 1] * 2, BaseCard.cm.myCharacter, 0, 1f);
            return;
        }
        c.BeHit(this.damage[this.cardLevel - 1], BaseCard.cm.myCharacter, 0, 1f);
    }

    public void CommonStateFun()
    {
    }

    /// <summary>
    /// One pass of a hit chain; each pass uses up one of atimes. Targeted cards hit
    /// targetCharacter, or, when it is null, pick a random enemy and deal no hit on that pass.
    /// Untargeted cards stop at once with no enemies, then hit the front enemy for 'qianpai' or a
    /// random one. While atimes stays above 0 the pass is scheduled again 0.2 seconds later.
    /// </summary>
    public void MultipleAttack()
    {
        // Read at the start of each pass, so a change to the slot between passes shows in the
        // later hits.
        int hitDamage = this.damage[(this.cardLevel - 1) * 4];
        if (this.isZhixiang)
        {
            if (this.targetCharacter != null)
            {
                this.targetCharacter.BeHit(hitDamage, BaseCard.cm.myCharacter, 0, 1f);
            }
            else if (BaseCard.cm.characterList.ToArray().Length > 0)
            {
                // The chosen enemy is hit on the next pass, so a targeted chain of 2 that starts
                // with no target deals one hit.
                this.targetCharacter = CharacterManager.getRandomOne(BaseCard.cm.characterList);
            }
            this.atimes--;
        }
        else
        {
            if (BaseCard.cm.characterList.ToArray().Length <= 0)
            {
                return;
            }
            if (this.targetType.Equals("qianpai"))
            {
                this.targetCharacter = BaseCard.cm.characterList.ToArray()[0];
                this.targetCharacter.BeHit(hitDamage, BaseCard.cm.myCharacter, 0, 1f);
            }
            else
            {
                this.targetCharacter = CharacterManager.getRandomOne(BaseCard.cm.characterList);
                this.targetCharacter.BeHit(hitDamage, BaseCard.cm.myCharacter, 0, 1f);
            }
            this.atimes--;
        }
        if (this.atimes > 0)
        {
            // Example: atimesN 3 gives hits at 0, 0.2 and 0.4 seconds. The first pass runs inside
            // the effect call, and the rest come from Invoke.
            base.Invoke("MultipleAttack", 0.2f);
            return;
        }
        if (this.yiChu)
        {
            // Only a yiChu card destroys itself here, and only after its last hit.
            this.BeKill();
        }

    }

    public static void ShengPai()
    {

    }
}
