/*
 * Keeps a static table of enemy templates, each pairing an enemyName key with stats, an action
 * list and power names. InitEnemyData rebuilds the table and must run before LoadEnemy or
 * GetEnemyData can find anything. LoadEnemy copies the matching entry's fields onto a Character
 * and its characterManager, then passes each listed power name to PowerItem.GetPowerItemByName.
 * The three constructor overloads differ only in which of renkou, randombuchang and attackXingshi
 * they set; fields they leave out keep their declared defaults.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyData
{
    /// <summary>
    /// Shared by all callers. Entries are matched by enemyName with case-sensitive Equals, so
    /// "huoqiangshou" and "huoqiangshouS" are separate keys.
    /// </summary>
    public static List<EnemyData> list = new List<EnemyData>();
    public int damage;
    public string CNname;
    /// <summary>
    /// LoadEnemy assigns this array to characterManager.list by reference, so the character and the
    /// entry share one array object.
    /// </summary>
    public string[] actList;
    public string enemyName;
    public float cTall;
    public int atimesN;
    public int life;
    public int defense;
    public int power;
    public string attackWay;
    /// <summary>
    /// Each name is passed to PowerItem.GetPowerItemByName at load. A null array and an empty array
    /// both add nothing.
    /// </summary>
    public string[] powerList;
    /// <summary>
    /// These initializers apply wherever a constructor does not assign the field: renkou 1,
    /// attackXingshi "CommonAttack" and randombuchang true.
    /// </summary>
    public int renkou = 1;
    public string attackXingshi = "CommonAttack";
    public bool randombuchang = true;//是否会随机补偿前面的随机行为

    /// <summary>
    /// Base overload: leaves randombuchang true and attackXingshi "CommonAttack", and sets renkou
    /// to 1 again.
    /// </summary>
    public EnemyData(string CNname, int damage, int defense, int power, string[] actList, string enemyName, float cTall, int atimesN, int life, string attackWay, string[] powerList)
    {
        this.CNname = CNname;
        this.damage = damage;
        this.defense = defense;
        this.power = power;
        this.actList = actList;
        this.enemyName = enemyName;
        this.cTall = cTall;
        this.atimesN = atimesN;
        this.life = life;
        this.attackWay = attackWay;
        this.powerList = powerList;
        renkou = 1;
    }
    /// <summary>
    /// The only overload that sets randombuchang and attackXingshi; renkou and attackXingshi are
    /// optional. A call ending in null, false resolves here with renkou 1, and one ending in null,
    /// false, 2 gets renkou 2.
    /// </summary>
    public EnemyData(string CNname, int damage, int defense, int power, string[] actList, string enemyName, float cTall, int atimesN, int life, string attackWay, string[] powerList, bool randombuchang,int renkou=1, string attackXingshi = "CommonAttack")
    {
        this.CNname = CNname;
        this.damage = damage;
        this.defense = defense;
        this.power = power;
        this.actList = actList;
        this.enemyName = enemyName;
        this.cTall = cTall;
        this.atimesN = atimesN;
        this.life = life;
        this.attackWay = attackWay;
        this.powerList = powerList;
        this.renkou = renkou;
        this.randombuchang = randombuchang;
        this.attackXingshi = attackXingshi;
    }
    /// <summary>
    /// Chosen when an int follows powerList directly, as in null, 0. randombuchang and
    /// attackXingshi keep their defaults.
    /// </summary>
    public EnemyData(string CNname, int damage, int defense, int power, string[] actList, string enemyName, float cTall, int atimesN, int life, string attackWay, string[] powerList, int renkou)
    {
        this.CNname = CNname;
        this.damage = damage;
        this.defense = defense;
        this.power = power;
        this.actList = actList;
        this.enemyName = enemyName;
        this.cTall = cTall;
        this.atimesN = atimesN;
        this.life = life;
        this.attackWay = attackWay;
        this.powerList = powerList;
        this.renkou = renkou;
    }

    /// <summary>
    /// Scans the whole list without stopping at a match. If no enemyName equals characterName, the
    /// Character is left unchanged. damage is written to both characterManager.damage and c.damage.
    /// </summary>
    public static void LoadEnemy(Character c)
    {
        foreach (EnemyData data in list)
        {

            if (data.enemyName.Equals(c.characterName))
            {
                c.CNname = data.CNname;
                c.characterManager.damage = data.damage;
                c.damage = data.damage;
                c.maxLife = data.life;
                c.nowLife = data.life;
                c.characterManager.list = data.actList;
                c.characterManager.attackWay = data.attackWay;
                c.defense = data.defense;
                c.power = data.power;
                c.cTall = data.cTall;
                c.atimesN = data.atimesN;
                c.renkou = data.renkou;
                c.randombuchang = data.randombuchang;
                c.attackXingshi = data.attackXingshi;
                Debug.Log(c.attackXingshi);
                // Runs on every load, so loading the same Character twice calls GetPowerItemByName
                // twice for each name.
                if (data.powerList != null)
                {
                    for (int i = 0; i < data.powerList.Length; i++)
                    {
                        PowerItem.GetPowerItemByName(data.powerList[i], c.cp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the first entry whose enemyName matches exactly. Returns null when none matches or
    /// the table has not been filled yet.
    /// </summary>
    public static EnemyData GetEnemyData(string enemyName)
    {
        foreach (EnemyData data in list)
        {

            if (data.enemyName.Equals(enemyName))
            {
                return data;
            }
        }
        return null;
    }
    public static void InitEnemyData()
    {
        // Clearing first lets repeated calls rebuild the table without duplicate entries.
        list.Clear();
        // Argument order: CNname, damage, defense, power, actList, enemyName, cTall, atimesN,
        // life, attackWay, powerList. This entry uses the base overload, so its renkou is 1.
        list.Add(new EnemyData("剑仙", 10, 20, 20, new string[] { "Attack" }, "jianxian", 17.5f, 1, 40, "", null));
        list.Add(new EnemyData("勇士", 10, 20, 20, new string[] { "Attack" }, "yongshi", 17.5f, 1, 40, "", null));
        list.Add(new EnemyData("巫师", 10, 20, 20, new string[] { "Attack", "Attack", "Attack", "ForShixueshu1" }, "xiaowushi", 17.5f, 1, 40, "", null));
        // attackWay "houfang" is copied to characterManager.attackWay; most entries pass an empty
        // string there.
        list.Add(new EnemyData("弩手[射手]", 8, 20, 20, new string[] { "Attack" }, "nushou", 17.5f, 1, 22, "houfang", null));
        // The trailing 2 selects the int overload, giving renkou 2 with randombuchang left true,
        // and the power list holds DuxingShanghai1.
        list.Add(new EnemyData("毒性弩手[射手]", 3, 20, 20, new string[] { "Attack" }, "nushoudu", 17.5f, 1, 30, "", new string[] { "DuxingShanghai1" },2));
        list.Add(new EnemyData("小偷", 6, 20, 20, new string[] { "Attack" }, "tiaotou", 17.5f, 1, 50, "", null));
        // Passing 0 selects the int overload and gives this entry renkou 0.
        list.Add(new EnemyData("士兵", 6, 20, 20, new string[] { "Attack", }, "shibing", 17.5f, 1, 48, "", null,0));
        list.Add(new EnemyData("彩帽", 3, 20, 20, new string[] { "Attack","Attack","Attack", }, "caimao", 17.5f, 1, 20, "", null,1));
        list.Add(new EnemyData("宝珠人", 3, 20, 20, new string[] { "Wu"}, "baozhu", 17.5f, 1, 25, "", null,1));
        list.Add(new EnemyData("剑盾兵[护甲专精]", 8, 4, 20, new string[] { "ForWuzhuangSelf","Attack" }, "jiandunbing", 17.5f, 1, 40, "", null,2));
        list.Add(new EnemyData("海猎人", 6, 20, 20, new string[] { "Attack" }, "hailieshou", 17.5f, 1, 60, "", null));
        // A three-step actList with renkou 3 through the int overload.
        list.Add(new EnemyData("破坏者", 8, 20, 20, new string[] { "FashuLiuxingpao", "Attack","Attack" }, "pohuaizhe", 17.5f, 1, 42, "", null,3));
        list.Add(new EnemyData("打工仔", 5, 20, 20, new string[] { "Attack"}, "dagongzai", 17.5f, 1, 36, "", null));
        list.Add(new EnemyData("僵尸战士", 4, 20, 20, new string[] { "ForHuihun","Attack","Attack" }, "siwangshougezhe", 17.5f, 1, 38, "", null,2));
        list.Add(new EnemyData("骷髅人", 2, 20, 20, new string[] { "Attack" }, "kulouren", 17.5f, 1, 20, "", null,0));
        // The trailing null, false, 2 selects the bool overload: randombuchang false, renkou 2 and
        // attackXingshi "CommonAttack".
        list.Add(new EnemyData("山林猎人", 4, 20, 20, new string[] { "ZhaohuanZiquan", "Attack", "goTo1" }, "shanlinlieren", 17.5f, 1, 18, "", null,false,2));
        list.Add(new EnemyData("紫犬", 4, 20, 20, new string[] { "Attack" }, "ziquan", 17.5f, 1, 16, "", null,1));
        list.Add(new EnemyData("圣骑士",4, 20, 5, new string[] { "Attack", "Attack", "HuifuShoushangLevel1" }, "shengqishi", 17.5f, 1, 56, "", null,2));
        // atimesN is 2 here, and LoadEnemy passes the Kuangbao power name for this entry.
        list.Add(new EnemyData("狂战士[狂暴者]",3, 20, 20, new string[] { "Attack" }, "kuangzhanshi", 17.5f, 2, 46, "", new string[] { "Kuangbao" },3));
        list.Add(new EnemyData("白面武士",100, 20, 20, new string[] { "Attack" }, "baimian", 17.5f, 1, 50, "", null,3));
        list.Add(new EnemyData("矮人战士[护甲专精][武器专家]", 10, 20, 20, new string[] { "Attack" }, "aizhanshi", 17.5f, 1, 49, "", null,3));
        list.Add(new EnemyData("火枪手[射手]", 6, 20, 20, new string[] { "Jvji" }, "huoqiangshou", 17.5f, 1, 32, "", null,2));
        // Uses attackWay "poolone" and atimesN 2 with the UpDamage power; renkou 2 comes from the
        // int overload.
        list.Add(new EnemyData("狙击手[射手][护甲专精]",4, 20, 10, new string[] { "Attack" }, "huoqiangshouS", 17.5f, 2, 22, "poolone", new string[] { "UpDamage" },2));
        list.Add(new EnemyData("弓箭手[射手][英灵]", 8, 20, 20, new string[] { "Attack", "Attack", "Luoxuanjian" }, "gongjianshou", 17.5f, 1, 36, "", null,2));
        list.Add(new EnemyData("连射手[射手][英灵]", 3, 3, 20, new string[] { "ForBuchong", "Attack" }, "liangongjianshou", 17.5f, 1, 32, "", null,false,2));
        list.Add(new EnemyData("铸甲师", 2, 12, 20, new string[] { "WuzhuangFirst" }, "dunpairen", 17.5f, 1, 45, "", null,2));
        list.Add(new EnemyData("守护者", 6, 6, 4, new string[] { "ForWuzhuangFrontAndEnd" }, "shouhuzhe", 17.5f, 1, 30, "", null,2));
        list.Add(new EnemyData("小斧子", 2, 20, 20, new string[] { "Attack" }, "xiaokeai", 17.5f, 1, 12, "", null));
        // cTall 19 instead of 17.5, with randombuchang false and renkou 3 through the bool
        // overload.
        list.Add(new EnemyData("大剑士", 2, 20, 2, new string[] { "ForLiliangSelf3Huihe", "Attack", "Attack", "Attack" }, "emojianshi", 19f, 1, 60, "", null,false,3));
        list.Add(new EnemyData("吸血鬼剑士",40, 20, 3, new string[] {"Attack" }, "xixueguijianshi", 17.5f, 1, 120, "", null,3));
        list.Add(new EnemyData("杀戮者", 2, 20, 20, new string[] { "Attack" }, "shaluzhe", 17.5f, 3, 30, "poolone", null));
        list.Add(new EnemyData("武者", 2, 20, 20, new string[] { "Defense", "Attack", "asBefore" }, "wudaozongshi", 17.5f, 1, 20, "", null));
        list.Add(new EnemyData("大眼球", 5, 20, 20, new string[] { "Attack" }, "duyanchangtui", 17.5f, 1, 10, "", null));
        list.Add(new EnemyData("头盔", 5, 20, 20, new string[] { "Attack" }, "jixietou", 17.5f, 1, 10, "", null));
        list.Add(new EnemyData("铠甲兵", 4, 20, 20, new string[] { "Attack" }, "kaijiabing", 17.5f, 1, 10, "", null));
        // Ending with false selects the bool overload with its defaults, renkou 1 and
        // "CommonAttack". LoadEnemy copies the ten-step actList and passes the PojiaTo7 and
        // UpDamage power names.
        list.Add(new EnemyData("黄金甲",12, 8, 8, new string[] { "ForWuzhuangAndDefaultTo1", "Luolei1", "Luolei1", "Luolei2", "Jianta", "Luolei3", "goTo1", "Attack", "Attack", "ForWuzhuangAndDefaultTo1" }, "huangjinjia", 20f, 1, 96, "", new string[] { "PojiaTo7", "UpDamage" },false));
        list.Add(new EnemyData("小蜘蛛", 3, 20, 20, new string[] { "Attack" }, "xiaozhizhu", 17.5f, 3, 20, "", null ));
        list.Add(new EnemyData("胖子", 3, 20, 20, new string[] { "Attack" }, "pangzi", 20f, 3, 65, "", null ));
        list.Add(new EnemyData("大个子", 20, 20, 20, new string[] { "Attack" }, "jvren", 20f, 1, 65, "", null));
        list.Add(new EnemyData("影子", 20, 20, 20, new string[] { "Attack" }, "yingzi", 20f, 1, 65, "", null));
        list.Add(new EnemyData("武士", 20, 20, 20, new string[] { "Attack" }, "wushi", 20f, 1, 65, "", new string[] { "UpDamage"}));
        // life is 1, so LoadEnemy starts both maxLife and nowLife at 1.
        list.Add(new EnemyData("三角骑士", 16, 14, 20, new string[] { "Defense", "Attack","Attack","Attack" }, "sanjiaoqishi", 20f, 1, 1, "", new string[] { "UpDamage" }));
        list.Add(new EnemyData("蜥蜴战士",12, 5, 20, new string[] { "ForBaozao", "Attack","ForWuzhuang","Attack" }, "xiyizhanshi", 17.5f, 1, 60, "", null));
        list.Add(new EnemyData("暴躁战士",12, 5, 20, new string[] { "ForBaozao", "Attack", "Attack", "Attack" }, "xiaoxiyibaozao", 17.5f, 1, 60, "", null,false));
        list.Add(new EnemyData("高能战士",12, 5, 20, new string[] { "ForBaozao", "Attack", "Attack", "Attack" }, "xiaoxiyigaoneng", 17.5f, 1, 60, "", null, false));
        // Uses the bool overload with all four trailing values: randombuchang false, renkou 1 and
        // attackXingshi "CommonZhuaji".
        list.Add(new EnemyData("小蜥蜴",7, 10, 20, new string[] { "ForWuzhuangSelf", "Attack","Attack","HeroDaji" }, "xiaoxiyi", 12f, 1, 36, "", null,false, 1, "CommonZhuaji"));
        // Same overload with randombuchang true, which equals the default, and attackXingshi
        // "CommonZhuaji".
        list.Add(new EnemyData("奇异者[射手]", 12, 10, 11, new string[] { "NianyeshifangLevel1", "RuohuaLiliangLevel1", "HeroDaji", "HuifuShoushangLevel1", "HeroDaji" }, "xiaoxiyiqi", 12f, 1, 34, "", null,true, 1, "CommonZhuaji"));
        list.Add(new EnemyData("盾牌小蜥蜴", 5, 6, 20, new string[] { "ForWuzhuang", "Attack"}, "xiaoxiyidun", 12f, 1, 36, "", null ));
        list.Add(new EnemyData("架刀小蜥蜴", 10, 30, 20, new string[] { "Attack", "Attack", "Attack","HeroDaji" }, "xiaoxiyijiadao", 12f, 1, 40, "", null, false, 1, "CommonAttack"));
        list.Add(new EnemyData("小蜥蜴骷髅", 10, 30, 20, new string[] { "Attack"}, "xiaoxiyiKulou", 12f, 1, 38, "", null));
        // A sixteen-step actList; a defense of 0 is copied as given.
        list.Add(new EnemyData("大蜥蜴", 21, 0, 16, new string[] {"ForBaozao", "Attack", "Jianta", "Attack", "Jianta", "Attack", "Attack", "Jianta", "Attack", "Jianta", "Attack", "Attack", "Jianta", "Attack", "Jianta", "Attack" }, "daxiyi", 17.5f, 1, 124, "", new string[] { "UpDamage" }));
        list.Add(new EnemyData("黄金大蜥蜴", 24, 20, 18, new string[] {"ForBaozao", "Attack", "Jianta", "Attack", "Jianta", "Attack", "Attack", "Jianta", "Attack", "Jianta", "Attack", "Attack", "Jianta", "Attack", "Jianta", "Attack" }, "jinxiyi", 17.5f, 1, 160, "", new string[] { "UpDamage" }));
        list.Add(new EnemyData("骨", 16, 20, 20, new string[] { "Attack", "Attack", "Attack", "Attack" }, "gugu", 17.5f, 1, 80, "", null ));
        list.Add(new EnemyData("蜥蜴骑士",1, 28, 28, new string[] { "ForPihu", "Attack", "Attack", "ForPihu", "Attack", "Attack" }, "xiyiqishi", 17.5f, 1, 105, "", null ));
        list.Add(new EnemyData("蜥蜴法师",2, 20, 10, new string[] { "ForWuzhuang", "Huifus", "TouquLiliangLevel1" }, "xiyiren", 17.5f, 1, 12, "", null));
        list.Add(new EnemyData("穆拉",2, 20, 20, new string[] { "Attack" }, "mula", 17.5f, 1, 12, "", null));
        list.Add(new EnemyData("蜥蜴武士", 5, 20, 10, new string[] { "Attack" }, "xiyiwushi", 17.5f, 2, 110, "", null));
        list.Add(new EnemyData("异化者", 5, 20, 10, new string[] { "Attack","Attack","Dus" }, "yihuazhe", 17.5f, 2, 110, "", new string[] { "DuxingShanghai2" }));
        list.Add(new EnemyData("重装蜥蜴", 13, 40, 20, new string[] { "Attack","ForWuzhuang","Attack","ForLiliangsLevel1" }, "zhongzhuangxiyi", 17.5f, 1, 130, "", null ));
        list.Add(new EnemyData("重装蜥蜴·红羽", 20, 40, 20, new string[] { "Attack","Attack", "Jitui", "Attack" }, "hongyu", 17.5f, 1, 128, "", null ));
        list.Add(new EnemyData("三头王者",2, 20, 20, new string[] { "Attack" }, "sangetou", 17.5f, 1, 20, "", null ));
        list.Add(new EnemyData("老刺客", 16, 20, 20, new string[] { "Attack" }, "laocike", 17.5f, 1, 60, "poolone", null ));
        list.Add(new EnemyData("蜥蜴辅助", 12, 30, 30, new string[] { "Attack","HuifusLevel1" }, "xiyifuzhu", 17.5f, 1, 44, "", null ));
        // Bool overload with randombuchang false, renkou 1 and attackXingshi passed explicitly as
        // "CommonAttack", the same as the default.
        list.Add(new EnemyData("小石头", 12, 5, 20, new string[] { "ForGedangSelf", "Attack","goTo1" }, "xiaoshitou", 17.5f, 1, 50, "", null, false,1, "CommonAttack"));
        list.Add(new EnemyData("土牛", 4, 20, 1, new string[] { "Attack"}, "tuniu", 16f, 1, 80, "", new string[]{ "Zengfu"}));
        list.Add(new EnemyData("毒虫", 6, 20, 20, new string[] { "NianyeshifangLevel1","Attack", "Attack","Attack" }, "duchong", 17.5f, 1, 50, "", null ));
        list.Add(new EnemyData("白毒", 6, 20, 20, new string[] { "Attack", "Attack","Attack" }, "baidu", 17.5f, 1,50, "", null ));
        list.Add(new EnemyData("钩子", 11, 20, 20, new string[] { "Gouhui","Attack","Attack","Gouhui" }, "gouzi", 17.5f, 1, 64, "poolone", null ));
        list.Add(new EnemyData("幽灵", 6, 20, 20, new string[] { "Attack","Attack","Attack"}, "youling", 17.5f, 1, 50, "", null ));
        list.Add(new EnemyData("屠夫", 6, 20, 20, new string[] { "Attack","Attack","Attack"}, "tufu", 17.5f, 1, 50, "", null ));
        list.Add(new EnemyData("枯朽法师", 16, 20, 20, new string[] { "Attack","Attack","Attack"}, "kuxiufashi", 17.5f, 1, 1000, "", null ));
        list.Add(new EnemyData("紫蘑菇", 5, 20, 26, new string[] { "Attack", "Attack", "Attack" }, "zimogu", 13f, 1, 28, "", new string[] { "DuxingShanghai1" }));
        // Loads the Banxuefenlie power. With life 130, half of maxLife is 65.
        list.Add(new EnemyData("烂泥",22, 20, 20, new string[] { "NianyeshifangLevel2", "Attack", "Attack" }, "lanni", 17.5f, 1, 130, "", new string[] { "Banxuefenlie" }));
        // atimesN is 0 and the only action is "Wu"; this entry uses the base overload.
        list.Add(new EnemyData("骨刺", 0, 20, 20, new string[] { "Wu" }, "guci", 9f, 0, 60, "", null));
        // Same shape as the previous entry, but renkou 0 through the int overload.
        list.Add(new EnemyData("土墙", 0, 20, 20, new string[] { "Wu" }, "tuqiang", 9f, 0, 32, "", null, 0));
        list.Add(new EnemyData("钢铁之墙", 0, 20, 20, new string[] { "Wu"}, "gangtiezhiqiang", 12f, 0, 80, "", null,0));
        list.Add(new EnemyData("幽魂术士",18, 20, 20, new string[] { "ZhaohuanMingjiezhanglang","Attack","Attack","Attack" }, "huoshou", 16f, 0, 130, "", null));
        list.Add(new EnemyData("鬼火",18, 20, 20, new string[] { "Attack" }, "guihuo", 16f, 0, 60, "", new string[] { "TestLivePower" }));
        // An empty powerList array loads no powers, the same as null.
        list.Add(new EnemyData("冥界蟑螂(小)", 4, 20, 20, new string[] { "Attack" }, "mingjiezhanglang", 13f, 2, 40, "", new string[] {  }));
        // Registers two power names, Zengfu and Jingshenyichang, for this entry.
        list.Add(new EnemyData("冥界蟑螂(大)", 6, 20, 20, new string[] { "ForLiliangsLevel1","Attack","ZhaohuanMingjiezhanglang","Attack","Attack" }, "mingjiezhanglangda", 13f, 1, 96, "", new string[] { "Zengfu", "Jingshenyichang" } ));

    }
}
