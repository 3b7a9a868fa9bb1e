/*
 * Button in cm.duihuakuang's button lists whose handlers drive run setup and reward events through
 * shared state on a CardManager. Setup is chained: XuanJueseFun offers entries whose names match
 * ZhuzaoshiFun and ShibingFun, which fill cm.kaishidexuanze. KaishiyouxiFun then builds the hero
 * card from slot 0 and offers two random Jianglis rewards. Each of those reward handlers applies
 * its bonus and calls KaishizhengchengFun, which adds starting cards and offers Qicheng. The
 * card-pick handlers draw from a pool once, cache the draw in infos while canLoad is true, and
 * open cm.xuanPaiQu, recording it in cm.nowPanel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseDuihuaButton : BaseButtonImage {
    public CardManager cm;
    public Text info;
    /// <summary>
    /// Static, so shared by every instance; it lists field names Awake has already filled.
    /// StringContain tests substrings, so a name also counts as present when a recorded name
    /// contains it.
    /// </summary>
    static public List<string> valueNames=new List<string>();
    /// <summary>
    /// Each pair is a button name, matching a handler here minus its Fun suffix, and its label;
    /// KaishiyouxiFun offers two at random.
    /// </summary>
    static public string[][] Jianglis=new string[][]{new string[]{"TishengShengming","提升25点生命上限"},new string[]{"GetCommonLife","所有单位提升6点生命上限"},new string[]{"Fuzhongxunlian","英雄获得1额外装备槽"},new string[]{"Shengminghuo","战斗开始回复9点生命"}};
    public List<string> infos=new List<string>();
    /// <summary>
    /// True until a handler's first draw; afterwards handlers reuse infos, and QichengFun stops
    /// calling KaiqiZhengcheng.
    /// </summary>
    public bool canLoad=true;
    public void Awake(){
      // Uses the runtime type, so a subclass registers under its own name: BaseDuihuaButton
      // becomes baseDuihuaButton, and that public field on cm receives this object.
      string refleName=GetType().Name;
      refleName=refleName.Substring(0,1).ToLower()+refleName.Substring(1);
      if(cm!=null){
        if(cm.GetType().GetField(refleName)!=null){
            if(MTools.StringContain(valueNames.ToArray(),refleName)==-1){
                cm.GetType().GetField(refleName).SetValue(cm,this);
                valueNames.Add(refleName);
            }
        }
      }
    }

    /// <summary>
    /// The clone copies this button's settings; only buttonName and the label text are replaced.
    /// </summary>
    public BaseDuihuaButton CloneMe(string name,string info){
        BaseDuihuaButton bdb= Instantiate(this);
        bdb.buttonName=name;
        bdb.info.text=info;
        return bdb;
    }

    /// <summary>
    /// Passes a single Qicheng entry to cm.duihuakuang.GetButtons.
    /// </summary>
    public void JiangPinFun(){
        List<CommonData2> cd2list=new List<CommonData2>();
        cd2list.Add(new CommonData2("Qicheng","启程"));
        cm.duihuakuang.GetButtons(cd2list.ToArray()); 
    }

    /// <summary>
    /// Offers three from yyGuyongbing; reopening through this button shows the same three.
    /// </summary>
    public void JueSeJiangliFun(){
            cm.fanhuijian.Show();
           if(canLoad){
               infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyGuyongbing,3);
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
           }
           cm.XuanPai(infos.ToArray(),true);
           cm.xuanPaiQu.bdb=this;
           cm.xuanPaiQu.Show();
           cm.nowPanel=cm.xuanPaiQu;
    }

     /// <summary>
     /// Offers three from yyZongku, cached the same way.
     /// </summary>
     public void XuanpaiFun(){
         cm.fanhuijian.Show();
         if(canLoad){
         infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyZongku,3);
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
         }
         cm.XuanPai(infos.ToArray(),true);
       cm.xuanPaiQu.bdb=this;

       cm.xuanPaiQu.Show();
       cm.nowPanel=cm.xuanPaiQu;
   }

   
   /// <summary>
   /// Offers two from yyCommonGuyongbing, cached the same way.
   /// </summary>
   public void CommonGuyongFun(){
         cm.fanhuijian.Show();
         if(canLoad){
         infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyCommonGuyongbing,2);
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
         }
         cm.XuanPai(infos.ToArray(),true);
       cm.xuanPaiQu.bdb=this;

       cm.xuanPaiQu.Show();
       cm.nowPanel=cm.xuanPaiQu;
   }
    /// <summary>
    /// Draws three from yyZongku and replaces the third with one from yySka. yyZongku needs at
    /// least three entries and yySka at least one, or the indexing throws.
    /// </summary>
    public void XuanpaiSFun(){   
            cm.fanhuijian.Show();
            if(canLoad){
                infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyZongku,3);
               ss[2]= MTools.GetSomeFromArr<string>(cm.yySka,1)[0];
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
               }
               cm.XuanPai(infos.ToArray(),true);
               cm.xuanPaiQu.bdb=this;
       cm.xuanPaiQu.Show();
       cm.nowPanel=cm.xuanPaiQu;
   }

   /// <summary>
   /// Offers six cards: four from yyWuqiKa followed by two from yyYaoshuiku. Those pools need at
   /// least four and two entries, or the indexing throws.
   /// </summary>
   public void MaipaiFun(){
            cm.fanhuijian.Show();
           if(canLoad){
               infos.Clear();
               string[] wuqis= MTools.GetSomeFromArr<string>(cm.yyWuqiKa,4);
                 string[] guyongs= MTools.GetSomeFromArr<string>(cm.yyGuyongbing,2);
                  string[] yaoshuis= MTools.GetSomeFromArr<string>(cm.yyYaoshuiku,2);
                   
                    
             string[] cardinfos=new string[]{"","","","","",""};
             cardinfos[0]=wuqis[0];
             cardinfos[1]=wuqis[1];
             cardinfos[2]=wuqis[2];
             cardinfos[3]=wuqis[3];
             cardinfos[4]=yaoshuis[0];
             cardinfos[5]=yaoshuis[1];
             

               for(int i=0;i<cardinfos.Length;i++){
                   infos.Add(cardinfos[i]);
               }
               canLoad=false;
           // XuanPai and the bdb link run only on the first call; later calls just reshow
           // cm.xuanPaiQu.
           cm.XuanPai(infos.ToArray(),false);
           cm.xuanPaiQu.bdb=this;
           }
           cm.xuanPaiQu.Show();
           cm.nowPanel=cm.xuanPaiQu;
   }

   /// <summary>
   /// Like MaipaiFun, it fills the panel and links bdb only on the first call.
   /// </summary>
   public void GuyongFun(){
          cm.fanhuijian.Show();
           if(canLoad){
               infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyGuyongbing,2);
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
           cm.XuanPai(infos.ToArray(),false);
           cm.xuanPaiQu.bdb=this;
           }
           cm.xuanPaiQu.Show();
           cm.nowPanel=cm.xuanPaiQu;
   }

   /// <summary>
   /// Offers the two hero picks, handled by ZhuzaoshiFun and ShibingFun.
   /// </summary>
   public void XuanJueseFun(){
       List<CommonData2> cd2list=new List<CommonData2>();
        cd2list.Add(new CommonData2("Zhuzaoshi","铸甲师"));
        cd2list.Add(new CommonData2("Shibing","士兵"));
        cm.duihuakuang.GetButtons(cd2list.ToArray());
   }

   /// <summary>
   /// Slot 0 is the card KaishiyouxiFun builds as cm.horeCard; this also swaps the huabu
   /// background.
   /// </summary>
   public void ZhuzaoshiFun(){
        cm.kaishidexuanze[0]="dunpairen";
        cm.kaishidexuanze[1]="Gouzhua";
        MTools.ChangeImage(cm.huabu.gameObject,"kuijiahuabu");
   }
   /// <summary>
   /// Adds the cards named in slots 1 and 2, then offers Qicheng; every reward handler below ends
   /// here.
   /// </summary>
   public void KaishizhengchengFun(){
        cm.AddCard(cm.kaishidexuanze[1]);
         cm.AddCard(cm.kaishidexuanze[2]);
        List<CommonData2> cd2list=new List<CommonData2>();
        cd2list.Add(new CommonData2("Qicheng","出发"));
        cm.duihuakuang.GetButtons(cd2list.ToArray()); 
   }

   /// <summary>
   /// Fills slots 0 to 3 and, unlike ZhuzaoshiFun, also sets cm.heroName.
   /// </summary>
   public void ShibingFun(){
        cm.kaishidexuanze[0]="shibing";
        cm.kaishidexuanze[1]="Shouhu";
        cm.kaishidexuanze[2]="Guao";
        cm.kaishidexuanze[3]="WuqiMujian";
        MTools.ChangeImage(cm.huabu.gameObject,"jiandunhuabu");
        cm.heroName="shibing";
   }
   /// <summary>
   /// Clearing cm.needLoad makes later OpenBaoxiang calls skip the draw and SetBaoWuItems.
   /// </summary>
   public void OpenBaoxiangFun(){
       OpenBaoxiang();
       cm.needLoad=false;
   }

    /// <summary>
    /// The first press starts the run; every later press only shows cm.mapPanelContainer.
    /// </summary>
    public void QichengFun(){
        if(canLoad){
        Debug.Log("开启征程");
       cm.KaiqiZhengcheng();
       canLoad=false;
        }else{
           Debug.Log("canLoad false");
           cm.mapPanelContainer.Show();
        }
    }
    /// <summary>
    /// Counts one more removal and makes every entry of cm.duihuakuang.list except the last
    /// unclickable, along with this button.
    /// </summary>
    public void DeleteCardFun(){
        cm.deleteNumber+=1;
        for(int i=0;i<cm.duihuakuang.list.ToArray().Length-1;i++){
            cm.duihuakuang.list.ToArray()[i].canBeClick=false;
        }
        
        canBeClick=false;

    }

   public void DeleteCardCommonFun(){
       cm.deleteNumber+=1;
       canBeClick=false;
   }

    public void XiuyangFun(){

        // Heals 30% of maxLife, rounded, plus cm.xiuyangjiacheng. For example, maxLife 75 gives
        // 22.5, which RoundToInt turns to 22 because halves round to even.
        cm.md.nowLife+=Mathf.RoundToInt( cm.md.maxLife*0.3f)+cm.xiuyangjiacheng;
         for(int i=0;i<cm.duihuakuang.list.ToArray().Length-1;i++){
            cm.duihuakuang.list.ToArray()[i].canBeClick=false;
        }
       
       canBeClick=false;
    }


    /// <summary>
    /// Announces cm.price, adds it to cm.md.gold, then makes this button unclickable.
    /// </summary>
    public void GetMoneyFun(){
        cm.quanpingPanel.DuanzanShow("获得 "+cm.price+" 金币",1.1f,null,0.8f);
        cm.md.gold+=cm.price;
        canBeClick=false;
    }


   /// <summary>
   /// Integer Random.Range excludes the maximum, so sj is 0, 1 or 2 with equal odds. Those give +1
   /// starting energy, +10 max and current life, or +2 damage on cm.horeCard.
   /// </summary>
   public void YingxiongRandomQianghua(){
       int sj= UnityEngine.Random.Range(0,3);
       if(sj==0){
           cm.addJichunengliang+=1;
           cm.quanpingPanel.DuanzanShow("初始能量+ "+1,1.1f,null,0.8f);
       }else if(sj==1){
           cm.md.maxLife+=10;
           cm.md.nowLife+=10;
           cm.quanpingPanel.DuanzanShow("英雄获得 "+10+" 点生命上限",1.1f,null,0.8f);
       }else{
           int zenzhang= 2;
           cm.horeCard.damageJiacheng+=zenzhang;
            cm.quanpingPanel.DuanzanShow("英雄获得 "+zenzhang+ " 点基础伤害",1.1f,null,0.8f);
       }
       
   }
   public void YingxiongxunlianFun(){
       YingxiongRandomQianghua();
       canBeClick=false;
   }



   public void GetCommonWuqipaiFun(){
        cm.fanhuijian.Show();
           if(canLoad){
               infos.Clear();
               string[] ss= MTools.GetSomeFromArr<string>(cm.yyWuqiKa,1);
               for(int i=0;i<ss.Length;i++){
                   infos.Add(ss[i]);
               }
               canLoad=false;
           }
           cm.XuanPai(infos.ToArray(),true);
           cm.xuanPaiQu.bdb=this;
           cm.xuanPaiQu.Show();
           cm.nowPanel=cm.xuanPaiQu;
   }

    /// <summary>
    /// Adds one random yyWuqiKa card directly, so the pool must be non-empty.
    /// </summary>
    public void GetAZhuangbeiFun(){
        string[] ss= MTools.GetSomeFromArr<string>(cm.yyWuqiKa,1);
        cm.AddCard(ss[0]);
        KaishizhengchengFun();
    }

    /// <summary>
    /// Raises both max and current life by 25, as its Jianglis label says.
    /// </summary>
    public void TishengShengmingFun(){
        cm.md.maxLife+=25;
        cm.md.nowLife+=25;
        KaishizhengchengFun();
    }

    public void ShengminghuoFun(){
       
        cm.jieshuHuifu+=9;
        KaishizhengchengFun();
    }

    /// <summary>
    /// Stores the +6 in cm.commonLifeJiacheng and also adds 6 to cm.md's max and current life now.
    /// </summary>
    public void GetCommonLifeFun(){
         cm.commonLifeJiacheng+=6;
         cm.md.maxLife+=6;
          cm.md.nowLife+=6;
        KaishizhengchengFun();
    }

    public void GetRenkouFun(){
        cm.renkoujishu++;
        KaishizhengchengFun();
    }
    
    public void FuzhongxunlianFun(){
        cm.horeCard.chengzaishangxianJiacheng++;
        KaishizhengchengFun();
    }

    /// <summary>
    /// Requires a hero pick first, since slot 0 names the card MakeCard builds. The draw shuffles
    /// the middleList copy in place, leaving the Jianglis table in its order.
    /// </summary>
    public void KaishiyouxiFun(){
        cm.horeCard=cm.MakeCard(cm.kaishidexuanze[0]);
        List<CommonData2> cd2list=new List<CommonData2>();
        List<string[]> middleList=new List<string[]>();
        for(int i=0;i<Jianglis.Length;i++){
            middleList.Add(Jianglis[i]);
        }
        List<string[]> resultList=MTools.GetRandomSomeFromList<string[]>(middleList,2);
        foreach(string[] ss in resultList){
            cd2list.Add(new CommonData2(ss[0],ss[1]));
        }
        cm.duihuakuang.GetButtons(cd2list.ToArray());
    }
    public void BeKill(){
      Destroy(gameObject);
  }

     /// <summary>
     /// Draws one item only while cm.needLoad is true; otherwise cm.baoWuQu is shown with what it
     /// already holds.
     /// </summary>
     public void OpenBaoxiang(){
        cm.fanhuijian.Show();
        Debug.Log("openBaoxiang");
          List<string> middleList=new List<string>();
          
           if(cm.needLoad){
            string[] ss= MTools.GetSomeFromArr<string>(cm.baowuItems,1);
            Debug.Log(ss.Length);
            for(int i=0;i<ss.Length;i++){
                Debug.Log(ss[i]);
                middleList.Add(ss[i]);
            }
           cm.SetBaoWuItems(middleList.ToArray());
           }
           cm.baoWuQu.Show();
           cm.nowPanel=cm.baoWuQu;
     }
}
