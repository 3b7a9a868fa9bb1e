/*
 * Holds the state, stats and on-screen behaviour of one combat unit on either team. Property
 * setters keep the health bar, countdown text, tint and linked manager in step with the stored
 * values. Damage flows through BeHit, which scales and rolls it, passes part of it to guards and
 * burns shield before cutting life. Whenever life reaches zero the nowLife setter calls BeKill,
 * which unlinks the unit from the turn chain and its team list. The Attack, AttackInAttack,
 * CommonJieshu and Huiche methods chain by timed Invoke calls and end by handing the turn on
 * through cm.NextHuiHe.
 */
using DG.Tweening;
using UnityEngine;using System.Collections.Generic;
public class Character:MonoBehaviour
{
	public string roleId=""; 
	public string characterName="";
	public int _maxLife=20;

	public int _nowLife=20;
	public int lifeHuifu=0;
	public int renkou=1;
	public int _damage=0;	
	public BoxCollider2D bc;	
	public Rigidbody2D rb;
	public CharacterPower cp;
	public int defense=0;
	public bool _isActing = true;
	public float siwangshijian=1.2f;
	public float baojilv=10;
	public bool randombuchang=true;

	public int hujiajiacheng=0;	
	public int dunyouxiaoqi=1;
	public int dunchixv=0;
	public int _daojishi=-1;
	public int jiesuanshanghai=1;
	public float _shanghaixishu=1;
	public Character zhuren;
	public int power=0;
	public bool bb=false;	
	public bool _isHuanxiang = false;
	public bool isAlive=true;
	public float baojiShanghai=1.3f;
	public int teamN=0;
	public bool isOnece=false;
	public string CNname;
	public bool isBoss=false;
	public bool firstPailie=false;
	public AudioSource SoundPlayer;
	public CardManager cm;
	public Xuetiao xuetiao;
	public Character nextCharater;
	public Character preCharacter;
	public StateList stateList;	
	public Character beHitBy;
	public List<StateDataItem> stateDataList= new List<StateDataItem>();
	public int atimes=0;
	public int atimesN=0;
	public float cTall=15;
	public int killsPerFight=0;
	public int killsPerGame=0;
	public float moveTime=0;
	public string complishFun="";
	public bool isMoving=true;
	public int chengzai=0;
	public int chengzaishangxian=1;

	public string zhuangtai1="default";
	public string zhuangtai2="default";
	public string zhuangtai3="default";
	public float cspeed=80;
	public List<string> zhiye=new List<string>();
	public CharacterManager characterManager;
	public BaseCard baseCard;
	public Vector2 rolePosition;
	public Vector2 aPosition;
	public Vector2 d2;
	public Vector2 tPosition;
	public string idleres="enemy/manone/manone1";
	public string yubeires="enemy/manone/manone2";
	public string attackres="enemy/manone/manone3";
	public string qidaores="enemy/manone/manone4";
	public string shoushangres="enemy/manone/manone4";
	public string dieres="enemy/manone/manone4";
	public int heroPower=0;
	public bool isHero=false;
	bool isFanshang=false;
	public string attackXingshi="CommonAttack";

	public bool isActing
	{
		get
		{
			return _isActing;
		}

		set
		{
			_isActing = value;
		}
	}
	/// <summary>
	/// Units without the "[射手]" tag deal 0.75 from third place onward in their team list (teamN 0
	/// reads cm.characterList, any other value reads cm.myCharacterList). At index 2 this gives
	/// 0.75, and at index 1 or when absent (IndexOf -1) it gives 1.
	/// </summary>
	public float shanghaixishu
	{
		get{
			List<Character> tpl=teamN!=0?cm.myCharacterList:cm.characterList;
			_shanghaixishu=1;
			if(MTools.StringContain(zhiye.ToArray(),"[射手]")==-1)
			{
				if(tpl.IndexOf(this)>1)
				{
					_shanghaixishu=0.75f;
				}
			}
			return _shanghaixishu;
		}
	}

	public void ChangeShadow()
	{
		Material shadowMaterial=shadow.GetComponent<SpriteRenderer>().material;
		Debug.Log(this.GetComponent<SpriteRenderer>().sprite);
		Texture2D texture=this.GetComponent<SpriteRenderer>().sprite.texture;
		shadowMaterial.SetTexture("_CharacterTex",texture);
	}

	/// <summary>
	/// Assigns each property to itself so its setter runs again, refreshing the health bar,
	/// countdown text and characterManager damage. maxLife adds nothing because the value equals
	/// the old maximum.
	/// </summary>
	public void ResetAllP()
	{
		nowLife=nowLife;
		maxLife=maxLife;
		damage=damage;
		daojishi=daojishi;
	}
    public UnityEngine.GameObject shadow;

	public bool isHuanxiang
	{
		get
		{
			return _isHuanxiang;
		}

		set
		{
			// The tint is a blue-violet at alpha 127/255, about half transparent; clearing the
			// flag restores opaque white.
			if(value)
			{		
				this.GetComponent<SpriteRenderer>().color=new Color(72/255f,49/255f,240/255f,127/255f);
			}else{
				this.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
			_isHuanxiang = value;
		}
	}
	public int daojishi
	{
		get
		{
			return _daojishi;
		}

		set
		{
			// Zero and negative values both show "∞".
			if(value>0)
			{
				stateList.daojishi.text=""+value;
			}else{
				stateList.daojishi.text="∞";
			}
			_daojishi = value;
		}
	}
	public int damage
	{
		get
		{
			return _damage;
		}

		set
		{
			if(characterManager!=null)
			{
				characterManager.damage=value;
			}	
			_damage = value;
		}
	}

	public void Awake()
	{
		
		// isFirst is static, so only the first Character awakened records tPosition; cspeed is set
		// to 130 below either way.
		if(!isFirst)
		{
			tPosition=this.transform.position;
			cspeed=40;
			isFirst=true;
		}
		cTall=15;
		cspeed=130;
		isBoss=false;
		// Starts false so that the first Bianda call is not blocked by its own guard.
		isActing=false;
	}
	public UnityEngine.GameObject SkillAct;
	public Mubiao Mubiao;
	public static bool isFirst=false;
	public void setAnimation(string para)
	{
		gameObject.GetComponent<Animator>().SetTrigger(para);
	}
	public void PlaySound(string name)
	{
		// Dead units stay silent; the AudioSource is fetched on first use.
		if(!isAlive)
		{
			return;
		}
		if(SoundPlayer==null)
		{
			SoundPlayer=gameObject.GetComponent<AudioSource>();
		}
		var ac=Resources.Load<AudioClip>(name);
		SoundPlayer.clip=ac;
		SoundPlayer.PlayOneShot(ac);
	}

	/// <summary>
	/// Raises draw order by 10, scales to 0.8 in 0.05 s, holds for t, then shrinks to 0.5 in 0.05
	/// s. isActing blocks overlapping calls until the completion callback restores draw order and
	/// clears it.
	/// </summary>
	public void Bianda(float t=0.6f)
	{
		if(isActing)
		{
			return;
		}
		isActing=true;
		var s=DOTween.Sequence();
		var sp=GetComponent<SpriteRenderer>();
		sp.sortingOrder+=10;
		
		var tw1=transform.DOScale(new Vector3(0.8f,0.8f,1),0.05f);
		var tw2=transform.DOScale(new Vector3(0.8f,0.8f,1),t);
		var tw3=transform.DOScale(new Vector3(0.5f,0.5f,1),0.05f);
		s.Append(tw1);
		s.Append(tw2);
		s.Append(tw3).OnComplete(()=>{
			var sp1=GetComponent<SpriteRenderer>();
			sp1.sortingOrder-=10;
			isActing=false;
		});
	}

	public static bool ZhiyeIs(Character c,string zhiye)
	{
		return MTools.StringContain(c.zhiye.ToArray(),zhiye)!=-1;
	}
	public static float Pandingchuli(float damage,Character c)
	{
		// Random.Range with ints returns 8 to 11, so the multiplier is 0.8 to 1.1.
		damage=UnityEngine.Random.Range(8,12)*1.0f/10*(damage);
		if(c.characterName=="yingxiong")
		{
			damage+=c.heroPower;
		}
		Debug.Log(c.characterName);
		// The int roll is 0 to 98, so a total rate of 10 crits on 11 of 99 rolls. For example, 20
		// damage at a 1.0 roll becomes 26 with baojiShanghai 1.3, or 32 for "[狂暴者]".
		if(Random.Range(0,99)<=c.baojilv+c.cm.commonBaojilv)
		{
			if(ZhiyeIs(c,"[狂暴者]"))
			{
				damage*=c.baojiShanghai+0.3f+c.cm.commonBaojishanghan;	
			}else
			{
				damage*=c.baojiShanghai+c.cm.commonBaojishanghan;					
			}
			
		}
		return damage;
	}

	/// <summary>
	/// Modifiers apply in this order: illusion doubling or halving, then strength added, then state
	/// factors, then rounding, the random roll and crit, truncation to int, and finally the "格挡"
	/// block with a floor of 0.
	/// </summary>
	public void BeHit(int damage,Character c,int exXishu=0,float zhengtixishu=1.0f)
	{
		if(cm.jingtoutexiao)
		{
			// The zoom lasts longer for units with more attacks per turn (atimesN).
			Bianda(0.6f+(c.atimesN-1)/3f);
		}
		Character xc=this;
		
		if(xc.isHuanxiang)
		{
			damage *=2;
		}
		if(c.isHuanxiang)
		{
			damage=(int)(damage*0.5f);
		}
		float stateXishu=1;
		if(c.stateList.GetStateByName("虚弱")>0)
		{
			stateXishu=0.5f;
		}
		float stateXishu2=1;
		if(xc.stateList.GetStateByName("脆弱")>0)
		{
			stateXishu2=1.8f;
		}
		damage=(int)(Pandingchuli(Mathf.Round((damage+c.stateList.GetStateByName("力量")*
			(cm.liliangxishu+exXishu))*stateXishu
			*stateXishu2*zhengtixishu),c));		
		
		int gedang=xc.stateList.GetStateByName("格挡");
		if(gedang>0)
		{
			damage-=gedang;
		}
		if(damage<0)
		{
			damage=0;
		}		
		List<Character> tpl=new List<Character>();
		if(xc.teamN==0)
		{
			tpl=cm.characterList;
		}else
		{
			tpl=cm.myCharacterList;
		}
		// A non-guard target gives 35% of its remaining damage to each "[护卫]" teammate placed
		// before it. With 100 damage and two such guards, the first takes 35 and the second takes
		// 22 (65*0.35 truncated), leaving 43. Each share goes through the guard's own BeHit, so it
		// is scaled again.
		if(MTools.StringContain(xc.zhiye.ToArray(),"[护卫]")==-1)
		{
			int myIndex=tpl.IndexOf(xc);
			foreach (Character teammate in tpl.ToArray())
			{
				if(!teammate.Equals(xc))
				{
					int teammateIndex=tpl.IndexOf(teammate);
					if(MTools.StringContain(teammate.zhiye.ToArray(),"[护卫]")!=-1&&teammateIndex<myIndex)
					{
						int share=(int)(damage*0.35f);
						damage-=share;
						teammate.BeHit(share,c);
						cm.PlayTeXiaoSprite("守卫",teammate.transform,Vector2.zero); 
					}
				}
			}
		}
		int houdunpai=xc.stateList.GetStateByName("盾");
		// Attacker hit powers run against this target before the shield check, even if no damage
		// lands.
		if(c.cp.hitPowers.ToArray().Length>0)
		{
			foreach(PowerItem p1 in c.cp.hitPowers)
			{
				Debug.Log("pi.powerNumber"+p1.powerNumber[0]);
				c.cp.Runfun(p1.powerFunName,new object[]{new object[]{p1.powerNumber,xc}});
			}
		}	
		// Only damage above the "盾" value reaches life. The shield is then zeroed and life drops
		// by the excess.
		if(damage>houdunpai)
		{
			this.SetRes(this.shoushangres);
			this.Invoke("ReIdle", 0.7f);
			if(damage==houdunpai)
			{
				cm.ShowTeXiao("Dunshou",new Vector2(this.transform.position.x,this.transform.position.y+this.cTall/2)
					,0.22f);
				xc.stateList.SubDun(0);
			}else
			{
				cm.ShowTeXiao(c.attackXingshi,new Vector2(this.transform.position.x,this.transform.position.y+this.cTall/2)
					,0.22f);
				PlaySound("Music/behit");
			}
			xc.stateList.SetState("盾",0);
			this.nowLife-=damage-houdunpai;
			// The nowLife setter has already run BeKill at this point. The attacker's kill powers
			// and kill counters follow.
			if(xc.nowLife<=0)
			{
				if(c.cp.killPowers.ToArray().Length>0)
				{
					foreach(PowerItem p1 in c.cp.killPowers)
					{
						c.cp.Runfun(p1.powerFunName,new object[]{new object[]{p1.powerNumber,c}});
					}
				}
				c.killsPerGame++;
				c.killsPerFight++;
			}else
			{
				cm.PlayTeXiaoSprite("血块",xc.transform,Vector2.zero);
				Debug.Log( this.cp.beHitPowers.ToArray().Length);
				if(this.cp.beHitPowers.ToArray().Length>0)
				{
					foreach(PowerItem p1 in this.cp.beHitPowers)
					{
						this.cp.Runfun(p1.powerFunName,new object[]{new object[]{p1.powerNumber,c}});
					}
				}
			}
			if(isHero)
			{
				// A hero copies its life to cm.md so both stay in step.
				xc.cm.md.nowLife=xc.nowLife;
			}
		}else if(damage>0)
		{
			cm.ShowTeXiao("Dunshou",new Vector2(this.transform.position.x,this.transform.position.y+this.cTall/2),0.22f);
			// The shield absorbed everything, so the remaining amount is passed on; zero damage
			// skips this branch.
			xc.stateList.SubDun(houdunpai-damage);
		}
		// Reflect hits the attacker with this unit as source and runs even when the shield took
		// everything. An attacker named "yingxiong" never receives it, and a reflected hit is not
		// reflected again.
		int fanshang=xc.stateList.GetStateByName("反伤");
		if(fanshang>0&&!c.isFanshang)
		{
			if(!c.characterName.Equals("yingxiong"))
			{
				xc.isFanshang=true;
				c.BeHit(fanshang,xc);
				xc.isFanshang=false;
			}
		}
	}

	public void SetRes(string res)
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(res,typeof(Sprite)) as Sprite;
	}
	public void ReIdle()
	{
		if(!isAlive)
		{
			SetRes(dieres);
			return;
		}
		SetRes(idleres);
	}
	public void RealBeHit(int damage)
	{
		Shanghai.CloneSelf(damage,new Vector2(this.transform.position.x,this.transform.position.y+5f));
		nowLife-=damage;
	}
	public void Attack()
	{
		// Shows the wind-up sprite now and the strike 1/6 s later. With atimes 3 the unit strikes
		// three times, 1/3 s apart, before CommonJieshu.
		this.Invoke("AttackInAttack", 1f/6);
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(this.yubeires,typeof(Sprite)) as Sprite;
		atimes--;
		this.tPosition=this.rolePosition;
	}
	public void AttackInAttack()
	{
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(attackres,typeof(Sprite)) as Sprite;
		// Runs the "Attack" act of characterManager.nowAct for this strike.
		characterManager.ActByName(this.characterManager.nowAct,"Attack");
		if(atimes>0)
		{	
			Debug.Log(atimes);
			if(!isAlive)
			{
				// A unit that dies mid-sequence hands the turn on at once.
				NextHuihe();
				return;
			}		
			this.Invoke("Attack", 1f/6);
		}
		else
		{
			this.CommonJieshu();
		}
	}
	public void CommonJieshu()
	{
		// Resets the sprite at 1/6 s and starts the return at 1/3 s.
		this.Invoke("Dengdai", 1f/6);
		this.Invoke("Huiche", 1f/3);
	}
	public void CommonJieshu(float t1,float t2)
	{
		this.Invoke("Dengdai", t1);
		this.Invoke("Huiche",t2);
	}
	public void Huiche()
	{
		if(isAlive)
		{
			transform.DOMove(this.rolePosition,0.5f,false).OnComplete(()=>{
				this.NextHuihe();
			});	
		}else
		{
			// A dead unit tweens to where it already is, which is only a 0.5 s wait before the
			// turn passes.
			transform.DOMove(this.transform.position,0.5f,false).OnComplete(()=>{
				this.NextHuihe();
			});	
		}
	}
	public void Dengdai()
	{
		if(isAlive)
		{
			this.Qiehuandonghua(idleres);
		}else
		{
			Qiehuandonghua(dieres);
		}		
	}
	public void NextHuihe()
	{
		// Ends this unit's turn by passing control back to cm.
		cm.NextHuiHe();
	}
	

	public int maxLife
	{
		get
		{
			return _maxLife;
		}

		set
		{
			// Raising the maximum raises current life by the same amount. For example, 18/20
			// raised to 25 becomes 23/25. Lowering it below current life brings life down to it.
			if(value>=_maxLife)
			{
				_nowLife+=(value-_maxLife);
			}else
			{
				// Goes through the nowLife setter, so the drop is shown in red.
				if(nowLife>value)
				{
					nowLife=value;
				}
			}
			_maxLife = value;
			xuetiao.setXueLiang(_nowLife,_maxLife);
		}
	}

	public int nowLife
	{
		get
		{
			return _nowLife;
		}

		set
		{
			int oldV=_nowLife;
			_nowLife = value;
			// Life is capped at the maximum but not floored, so it can go negative.
			if(_nowLife>_maxLife)
			{
				_nowLife=_maxLife;
			}
			// The change after capping decides the popup: a gain shows green with "回复" and a loss
			// shows red. Healing plays a sound unless characterManager is null or its first list
			// entry is "Default".
			int dData=_nowLife-oldV;
			if(dData>0)
			{
				Shanghai.ShowInfo("回复"+dData,new Vector2(this.transform.position.x,this.transform.position.y+5f),CommonColor.GetColor("green"));
				if(characterManager!=null&&!characterManager.list[0].Equals("Default"))
				{
					PlaySound("Music/回血");
				}

			}else if(dData<0)
			{

				Shanghai.ShowInfo(""+(-1*dData),new Vector2(this.transform.position.x,this.transform.position.y+5f),CommonColor.GetColor("red"));
			}		
			xuetiao.setXueLiang(_nowLife,_maxLife);
			if(_nowLife<=0)
			{
				BeKill();
			}
		}
	}
	public void MoveTo(Vector2 v2)
	{
		
	}
	public void JiesuanFun()
	{
		DunJiesuan();
	}
	/// <summary>
	/// Adds every "盾" entry in stateDataList to the current "盾" value.
	/// </summary>
	public void DunJiesuan()
	{
		int daozuolai=0;
		foreach(StateDataItem dataitem in stateDataList)
		{
			if(dataitem.stateName.Equals("盾"))
			{
				daozuolai+=dataitem.stateNumber;
			}
		}
		int dun=stateList.GetStateByName("盾")+daozuolai;
		stateList.SetState("盾",dun);
	}
	void Start()
	{
		// The first unit to start while cm.baseCharactor is unset becomes it.
		if(!cm.baseCharactor)
		{
			cm.baseCharactor=this;
		}
	}
	public void FixedUpdate()
	{
		if(stateList!=null)
		{
			// Keeps the state list 1.5 below the unit's cTall above its position; with cTall 15
			// that is 13.5 up.
			stateList.SetPosition(new Vector2(this.transform.position.x,this.transform.position.y+cTall-1.5f));			
		}
		if(xuetiao!=null)
		{
			xuetiao.Dingwei();
		}		
		Movement();
	}
	public void ReShow()
	{
		nowLife=maxLife;
	}
	void Update()
	{

	}
	/// <summary>
	/// A dead unit always shows its death sprite, whatever is asked.
	/// </summary>
	public void Qiehuandonghua(string ani)
	{
		if(!isAlive)
		{
			ani=dieres;
		}
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(ani,typeof(Sprite)) as Sprite;
	}
	public void Movement()
	{
	}
	public void BeKill(float siwangshijian)
	{
		// Runs the unit's own be-kill powers with itself as argument, and frees population
		// (renkou) only for teamN other than 0.
		cm.killNumber++;
		Debug.Log(cm.killNumber+" 死了");
		if(cp!=null)
		{
			if(cp.beKillPowers!=null)
			{
				if(cp.beKillPowers.ToArray().Length>0)
				{
					foreach(PowerItem pi in cp.beKillPowers)
					{
						cp.Runfun(pi.powerFunName,new object[]{new object[]{pi.powerNumber,this}});
					}
				}
			}
		}

		if(teamN!=0)
		{
			cm.nowrenkou-=renkou;
		}
		if(xuetiao)
		{
			Destroy(xuetiao.gameObject);
		}
		stateList.stateList=null;
		if(stateList)
		{
			Destroy(stateList.gameObject);
		}
		
		bb=true;
		isAlive=false;
		// bb stays true unless the current turn holder is this unit's successor.
		if(cm.roleTurn!=null&&cm.roleTurn.Equals(nextCharater))
		{
			bb=false;
		}
		// Joins the predecessor and successor so the turn chain skips this unit, and moves
		// cm.roleTurn on if this unit held it.
		if(preCharacter!=null)
		{
			preCharacter.nextCharater=nextCharater;
			if(nextCharater!=null)
			{
				nextCharater.preCharacter=preCharacter;
			}
		}else
		{
			if(nextCharater!=null)
			{
				nextCharater.preCharacter=null;
			}
		}
		if(cm.roleTurn!=null)
		{
			if(cm.roleTurn.Equals(this))
			{
				cm.roleTurn=nextCharater;
			}
		}
		
		if(this.teamN==0)
		{
			cm.characterList.Remove(this);
			cm.RolePailie(false);
		}else
		{
			cm.myCharacterList.Remove(this);
			cm.OurRolePaiLie();
		}
		// When the last enemy dies, the victory panel shows once while cm.fighting is set and then
		// calls cm.JieshuZhandou. The fade is set to 1.2 s in that case.
		if(cm.characterList.ToArray().Length==0&&this.teamN==0)
		{
			siwangshijian=1.2f;
			if(cm.fighting)
			{
				cm.quanpingPanel.DuanzanShow("胜利",1.3f,new TweenCallback(cm.JieshuZhandou),0.8f);
				cm.fighting=false;
			}
			cm.roleTurn=null;
		}
		isAlive=false;
		Destroy(this.GetComponent<BoxCollider2D>());
		
		SetRes(this.dieres);
		

		// After a 0.1 s hold the sprite fades over siwangshijian seconds, then the GameObject is
		// destroyed.
		var seq=DOTween.Sequence();
		var tw1=transform.DOMove(transform.position,0.1f,false);
		var tw2=GetComponent<SpriteRenderer>().DOFade(0,siwangshijian).OnComplete(()=>{
			DestroyMe();
		});
		seq.Append(tw1);
		seq.Append(tw2);
	}
	public void BeKill()
	{
		BeKill(siwangshijian);
	}
	public void DestroyMe()
	{
		Destroy(this.gameObject);
	}
}
