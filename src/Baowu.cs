/*
 * Selectable item whose handlers draw random entries from a CardManager pool and open a pick panel
 * with them. Each handler shows cm.fanhuijian, fills info once while canLoad is true, passes the
 * cached entries to the panel, links itself as the panel's bw and stores the panel in cm.nowPanel
 * so Fanhuijian can close it. Start adds the item to its XuanzePanel list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Baowu: BaseButtonImage
{
   public CardManager cm;
   public XuanzePanel xuanzePanel;
   public void Start(){
      xuanzePanel.list.Add(this);
   }
   public string _baowuName;

   /// <summary>
   /// Setting the name also loads the sprite at Xuanze/&lt;name&gt; and sets funName to the name
   /// plus Fun, e.g. xiaoguiwushi gives xiaoguiwushiFun.
   /// </summary>
   public string baowuName{
      get{return _baowuName;}
      set{_baowuName=value;
      MTools.ChangeImage(gameObject,"Xuanze/"+value);
      funName=value+"Fun";}}

     public List<string> info;

     /// <summary>
     /// Cleared after the first draw, so later calls reuse info instead of drawing again.
     /// </summary>
     public bool canLoad;
   public void xiaoguijiangjunFun()
   {
       cm.fanhuijian.Show();
       if(canLoad){
       info.Clear();
       
       string[] strArr=MTools.GetSomeFromArr<string>(cm.yyDemon,3);
       for(int i=0;i<strArr.Length;i++){
           info.Add(strArr[i]);
       }
       canLoad=false;
       }
       cm.XuanPai(info.ToArray(),true);
       cm.xuanPaiQu.bw=this;
       cm.xuanPaiQu.Show();
       cm.nowPanel=cm.xuanPaiQu;
   }

   public void xiaoguiwushiFun(){
       cm.fanhuijian.Show();
        if(canLoad){
         info.Clear();
        string[] strArr=MTools.GetSomeFromArr<string>(cm.yySkill,3);
       for(int i=0;i<strArr.Length;i++){
           info.Add(strArr[i]);
       }
       canLoad=false;
        }
       cm.XuanPai(info.ToArray(),true);
       cm.xuanPaiQu.bw=this;
       cm.xuanPaiQu.Show();
       cm.nowPanel=cm.xuanPaiQu;
   }
  
   public void TestFun(){
       Debug.Log("TestFun");
   }

   public void baoxiangFun(){
       cm.fanhuijian.Show();
       if(canLoad){
         info.Clear();
        string[] strArr=MTools.GetSomeFromArr<string>(cm.baowuItems,1);
       for(int i=0;i<strArr.Length;i++){
           info.Add(strArr[i]);
       }
       canLoad=false;
       }
       
       cm.SetBaoWuItems(info.ToArray ());
       cm.baoWuQu.bw=this;
       cm.baoWuQu.Show();
       cm.nowPanel=cm.baoWuQu;
   }


}
