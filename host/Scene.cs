/*
 * Builds the game's scene in code and returns its CardManager asset. Load first clears the game's
 * statics and the engine loop. It then creates every object under one inactive root, so that no
 * script wakes while its fields are still empty. The helpers Panel, Img, Label, Number and Btn all
 * build on Go, which makes an object, parents it and sets its local position. Once every object
 * exists and its inspector fields are set, a reflection pass hands the asset to each script, and
 * only then is the root activated and one frame run. Creation order is also sibling order, which
 * decides what the canvas draws on top.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Does what Unity and the scene file do: creates the CardManager asset, the camera, the canvas and every
    /// object the scripts reach, wires their inspector fields and the buttons' clicks, then activates the
    /// scene root so that everything wakes as on a scene load.
    /// </summary>
    static class Scene
    {
        /// <summary>
        /// Off-screen local positions for canvas children. The canvas is 1080 pixels tall and
        /// centred on its own origin, so any local y beyond 540 lies outside it. Hidden (y 1500)
        /// keeps panels just above the screen, and Parked (y -3000) keeps templates far below it.
        /// </summary>
        static readonly Vector2 Hidden = new Vector2(0, 1500), Parked = new Vector2(0, -3000);

        public static CardManager Load()
        {
            // Statics are reset before any object exists, so no static field still refers to
            // objects of an earlier load when this scene's scripts wake.
            ResetStatics(typeof(CardManager).Assembly);
            EngineLoop.Reset();
            var root = new GameObject("Scene");
            // The root stays inactive until every field below is wired, because in Unity,
            // components added under an inactive object get no Awake or OnEnable until it is
            // activated.
            root.SetActive(false);
            var cm = ScriptableObject.CreateInstance<CardManager>();

            // Non-UI objects use world units. At z -10 the camera faces the origin, and an
            // orthographic size of 29.6 shows 29.6 units above and below centre, so the world
            // templates placed at y -200 are out of view.
            var camera = Go("Main Camera", root.transform, new Vector3(0, 0, -10), false).AddComponent<Camera>();
            camera.orthographicSize = 29.6f;
            // Objects parented under this holder never wake, even after the root is activated,
            // because the holder itself stays inactive; the map node base and the card prefab are
            // kept asleep here.
            var prefabs = Go("Prefabs", root.transform, Vector2.zero, false);
            prefabs.SetActive(false);

            // World objects: the unit template, the targeting reticle, the summon arrow, effects, scenery.
            var unit = Go("Character", root.transform, new Vector2(0, -200), false);
            var character = unit.AddComponent<Character>();
            unit.AddComponent<SpriteRenderer>();
            unit.AddComponent<AudioSource>();
            unit.AddComponent<Animator>();
            // Session uses this size and offset to aim at a unit: a click lands at the position
            // plus the scaled offset, so a unit at (0, -200) with scale 1 is hit at (0, -194).
            character.bc = unit.AddComponent<BoxCollider2D>();
            character.bc.size = new Vector2(8, 14);
            character.bc.offset = new Vector2(0, 6);
            var mubiao = Go("Mubiao", unit.transform, Vector2.zero, false);
            mubiao.AddComponent<SpriteRenderer>();
            character.Mubiao = mubiao.AddComponent<Mubiao>();
            var reticle = Go("Zhunxing", root.transform, Vector2.zero, false);
            reticle.AddComponent<Zhunxing>().bc = reticle.AddComponent<BoxCollider2D>();
            reticle.GetComponent<BoxCollider2D>().isTrigger = true;
            // In Unity 2D physics, trigger callbacks between two colliders need a Rigidbody2D on
            // at least one of them; the reticle carries it, so the units' colliders need none.
            reticle.AddComponent<Rigidbody2D>();
            Go("Jiantou", root.transform, new Vector2(0, -200), false, typeof(Jiantou), typeof(SpriteRenderer));
            Go("TeXiaoSprite", root.transform, new Vector2(0, -200), false, typeof(TeXiaoSprite), typeof(Animator), typeof(SpriteRenderer));
            Go("Qianbi", root.transform, Vector2.zero, false, typeof(Qianbi), typeof(SpriteRenderer));
            Go("Jianzhu", root.transform, Vector2.zero, false, typeof(Jianzhu), typeof(SpriteRenderer));

            // The canvas: screen pixels, centred at (960, 540).
            var canvas = Go("Canvas", root.transform, new Vector2(960, 540), true, typeof(GameManagerCard), typeof(AudioSource));
            Size(canvas, 1920, 1080);
            var c = canvas.transform;

            // Templates the scripts register themselves, parked off screen.
            var xuetiao = Go("Xuetiao", c, Parked, true).AddComponent<Xuetiao>();
            xuetiao.xue = Img("Xue", xuetiao.transform, Vector2.zero);
            xuetiao.xueInfo = Label("XueInfo", xuetiao.transform, "");
            BuildStateList(c);
            Go("Shanghai", c, Parked, true, typeof(Shanghai), typeof(Text));
            var duihuaButton = Go("BaseDuihuaButton", c, Parked, true, typeof(Image)).AddComponent<BaseDuihuaButton>();
            duihuaButton.info = Label("Info", duihuaButton.transform, "");
            duihuaButton._canBeClick = true;
            Go("BaowuItem", c, Parked, true, typeof(Image)).AddComponent<BaowuItem>()._canBeClick = true;
            Go("MapNodeUI", c, Parked, true, typeof(Image), typeof(MapNodeUI));
            var xxk = Go("XuanXiangKa", c, Parked, true, typeof(Image)).AddComponent<XuanXiangKa>();
            xxk.kaImage = Img("KaImage", xxk.transform, Vector2.zero);
            xxk.kaName = Label("KaName", xxk.transform, "");
            xxk.kaText = Label("KaText", xxk.transform, "");
            Go("Xiantiao", c, Parked, true, typeof(Image), typeof(Xiantiao));
            Go("Lajixiang", c, Parked, true, typeof(Lajixiang));

            // The battlefield overlays: health bars, state lists, damage numbers, the drag pointer, the piles.
            Go("XuetiaoContainer", c, Vector2.zero, true, typeof(XuetiaoContainer));
            Go("StateListContainer", c, Vector2.zero, true, typeof(StateListContainer));
            Go("ShanghaiContainer", c, Vector2.zero, true, typeof(ShanghaiContainer));
            var pointer = Go("Zhishitiao", c, new Vector2(0, -400), true).AddComponent<Zhishitiao>();
            for (int i = 0; i < 3; i++)
                pointer.list.Add(Go("ZhishitiaoItem" + i, pointer.transform, Vector2.zero, true, typeof(Image)).AddComponent<ZhishitiaoItem>());
            var hand = Go("ShouPaiQu", c, new Vector2(0, -440), true).AddComponent<ShouPaiQu>();
            var draw = Panel<ChouPaiQu>("ChouPaiQu", c, Vector2.zero, 1600, 700);
            var discard = Panel<QiPaiQu>("QiPaiQu", c, Vector2.zero, 1600, 700);
            var exhaust = Panel<XiaoHaoQu>("XiaoHaoQu", c, Vector2.zero, 1600, 700);
            // The panel starts at Hidden. Its confirm button is a child, so it moves with the
            // panel, and the click is bound now to this load's CardManager instance.
            var choose = Panel<DoSomethingPanel>("DoSomethingPanel", c, Hidden, 1600, 700);
            choose.text = Label("Text", choose.transform, "");
            Btn("确定", choose.transform, new Vector2(0, -300), cm.ChehuiDoSomething);

            // The fight's controls, under the dialog and the map.
            var battle = Go("BattleUI", c, Vector2.zero, true).transform;
            var energy = Go("Nengliang", battle, new Vector2(-800, -300), true);
            Label("Caption", energy.transform, "能量");
            Go("NlbText", energy.transform, Vector2.zero, true, typeof(Text), typeof(NlbText));
            var round = Go("HuiheBan", battle, new Vector2(0, 400), true).AddComponent<HuiheBan>();
            round.shuzhi = Label("Shuzhi", round.transform, "");
            var next = Go("TestNext", battle, new Vector2(800, -200), true, typeof(Image)).AddComponent<TestNext>();
            Btn(next.gameObject, "结束回合", cm.NextHuiHe);
            Btn(Go("ChouPaiKuButton", battle, new Vector2(-850, -450), true, typeof(Image), typeof(ChouPaiKuButton)), "抽牌堆", draw.OpenAndClose);
            Btn(Go("QiPaiKuButton", battle, new Vector2(850, -450), true, typeof(Image), typeof(QiPaiKuButton)), "弃牌堆", discard.OpenAndClose);
            Btn("消耗堆", battle, new Vector2(850, -350), exhaust.OpenAndClose);
            Btn("手牌", battle, new Vector2(-850, -350), hand.OpenAndClose);

            // The dialog and the panels that open over it.
            Panel<Huabu>("Huabu", c, Hidden, 1920, 1080);
            Panel<Duihuakuang>("Duihuakuang", c, Hidden, 1200, 300).showPosition = new Vector2(0, -300);
            Panel<XuanPaiQu>("XuanPaiQu", c, Hidden, 1600, 700);
            Panel<BaoWuQu>("BaoWuQu", c, Hidden, 1600, 700);
            var events = Panel<ShijianPanel>("ShijianPanel", c, Hidden, 1600, 700);
            events.x1 = Go("X1", events.transform, Vector2.zero, true).AddComponent<XuanzePanel>();
            events.x2 = Go("X2", events.transform, Vector2.zero, true).AddComponent<XuanzePanel>();
            events.baseBaowu = Go("Baowu", events.x1.transform, Vector2.zero, true, typeof(Image)).AddComponent<Baowu>();
            events.baseBaowu.xuanzePanel = events.x1;
            Panel<DangBan>("DangBan", c, Hidden, 1600, 700);
            Go("XxkCon", c, Hidden, true, typeof(XxkCon));

            // The map, the backpack, the deck and the card grid.
            var mapContainer = Panel<MapPanelContainer>("MapPanelContainer", c, Hidden, 1920, 1080);
            var map = Go("MapPanel", mapContainer.transform, Vector2.zero, true, typeof(Image)).AddComponent<MapPanel>();
            map.endPanel = Img("EndPanel", map.transform, Vector2.zero);
            map.fontPanel = Img("FontPanel", map.transform, Vector2.zero);
            // Under the inactive Prefabs holder this MapNodeUI never wakes, unlike the parked
            // MapNodeUI template created earlier on the canvas.
            map.mapNodeUIBase = Go("mapNodeUIBase", prefabs.transform, Vector2.zero, true, typeof(Image)).AddComponent<MapNodeUI>();
            var bag = Panel<BeibaoPanelContainer>("BeibaoPanelContainer", c, Hidden, 1600, 700);
            Go("BeibaoPanel", bag.transform, Vector2.zero, true, typeof(Image), typeof(BeibaoPanel));
            var deck = Panel<PaikuContainer>("PaikuContainer", c, Vector2.zero, 1900, 1080);
            var pkq = Go("PaiKuQu", deck.transform, Vector2.zero, true).AddComponent<PaiKuQu>();
            Size(pkq.gameObject, 1900, 1080);
            pkq.paikuContainer = deck;
            deck.paikuQu = pkq;
            var gmc = canvas.GetComponent<GameManagerCard>();
            var cardPanel = Panel<CardPanel>("CardPanel", c, Vector2.zero, 1600, 900);
            // The card panel is switched off before AddCard is added, so neither it nor its
            // children wake when the root is activated; they first wake when something activates
            // the panel.
            cardPanel.gameObject.SetActive(false);
            var addCard = cardPanel.gameObject.AddComponent<AddCard>();
            cardPanel.cardGrid = Go("CardGrid", cardPanel.transform, Vector2.zero, true);
            gmc.cardGrid = cardPanel.cardGrid.AddComponent<PaiChiGrid>();
            cardPanel.gmc = gmc;
            Btn("关闭", cardPanel.transform, new Vector2(700, 400), addCard.ClosePanel);
            var delete = Panel<QuerenShanchuMianban>("QuerenShanchuMianban", c, Hidden, 800, 400);
            delete.queren = Btn("确认删除", delete.transform, new Vector2(-150, -100), delete.Qurenren);
            delete.quxiao = Btn("取消", delete.transform, new Vector2(150, -100), delete.Quxiao);

            // The bar along the top, over everything but the menus.
            var hud = Go("HUD", c, Vector2.zero, true).transform;
            var gold = Go("JinbiUI", hud, new Vector2(-800, 500), true).AddComponent<JinbiUI>();
            Label("Caption", gold.transform, "金币");
            gold.jinbiNumber = Number("JinbiNumber", gold.transform);
            var people = Go("RenkouUI", hud, new Vector2(-500, 500), true).AddComponent<RenkouUI>();
            Label("Caption", people.transform, "人口");
            people.renkouNumber = Number("RenkouNumber", people.transform);
            var life = Go("MyXuetiao", hud, new Vector2(-200, 500), true).AddComponent<MyXuetiao>();
            Label("Caption", life.transform, "生命");
            life.xue = Img("Xue", life.transform, Vector2.zero);
            life.xueInfo = Number("XueInfo", life.transform);
            var removal = Go("Chupai", hud, new Vector2(200, 500), true).AddComponent<Chupai>();
            Label("Caption", removal.transform, "移除");
            removal.number = Label("Number", removal.transform, "0");
            Btn("地图", hud, new Vector2(500, 500), cm.HideMap);
            Btn(Go("BeibaoButton", hud, new Vector2(600, 500), true, typeof(Image), typeof(BeibaoButton)), "背包", cm.Beibaoshow);
            Btn("牌库", hud, new Vector2(700, 500), pkq.ShowAndClose);
            Btn("卡池", hud, new Vector2(800, 500), cardPanel.OpanPanel);
            Btn("设置", hud, new Vector2(900, 500), cm.Settings);

            // Back arrow, banners, game over, settings, the main menu, the flash and the info panel on top.
            var back = Go("Fanhuijian", c, new Vector2(1900, -360), true, typeof(Image)).AddComponent<Fanhuijian>();
            Btn(back.gameObject, "返回", back.ClickFun);
            var banner = Panel<QuanpingPanel>("QuanpingPanel", c, Hidden, 1920, 1080);
            banner.TextInfo = Label("TextInfo", banner.transform, "");
            var tip = Panel<TishiPanel>("TishiPanel", c, Hidden, 800, 200);
            tip.TextInfo = Label("TextInfo", tip.transform, "");
            var over = Panel<GameOverPanel>("GameOverPanel", c, Hidden, 1920, 1080);
            over.jingyan = Label("Jingyan", over.transform, "");
            Btn("主菜单", over.transform, new Vector2(0, -200), cm.SettingsZhucaidan);
            var settings = Panel<SettingPanel>("SettingPanel", c, Hidden, 800, 600);
            Btn("返回游戏", settings.transform, new Vector2(0, 100), cm.SettingsFanhui);
            Btn("主菜单", settings.transform, new Vector2(0, -100), cm.SettingsZhucaidan);
            Label("Title", Panel<ZhuCaidan>("ZhuCaidan", c, Vector2.zero, 1920, 1080).transform, "主菜单");
            // The start button is a sibling of ZhuCaidan created after it, so it is drawn over the
            // menu rather than moving with it.
            var start = Go("StartGameButton", c, new Vector2(0, -335), true, typeof(Image)).AddComponent<StartGameButton>();
            Btn(start.gameObject, "开始", cm.StartGame);
            Panel<Heiban>("Heiban", c, Hidden, 1920, 1080);
            var info = Go("InfoPanel", c, Vector2.zero, true, typeof(Image)).AddComponent<InfoPanel>();
            info.infoPanelText = Label("InfoPanelText", info.transform, "").gameObject.AddComponent<InfoPanelText>();
            // This sets the world position, not the local one: with the canvas at (960, 540),
            // world (0, 1500) is local (-960, 960), above the screen's top edge at local 540.
            info.transform.position = new Vector2(0, 1500);

            // The card prefab, which nothing registers: it waits under the inactive holder.
            var card = Go("jianji", prefabs.transform, Vector2.zero, true, typeof(Image)).AddComponent<Jianji>();
            Size(card.gameObject, 375, 510);
            card.cardNameUI = Label("CardName", card.transform, "");
            card.CardCostUI = Label("CardCost", card.transform, "");
            card.cardInfoUI = Label("CardInfo", card.transform, "");
            card.cardPriceUI = Label("CardPrice", card.transform, "");
            cm.jianji = card;
            cm.zuizhongzhangshu = 1;
            gmc.card = card;

            // The true argument includes inactive objects; without it nothing would be found,
            // since the whole root is still inactive. Every script with a public instance field
            // named cm gets the asset, and scripts without one are skipped by the null check.
            foreach (var mb in root.GetComponentsInChildren<MonoBehaviour>(true))
                mb.GetType().GetField("cm", BindingFlags.Instance | BindingFlags.Public)?.SetValue(mb, cm);
            // Activating the root wakes every active object at once, after all wiring is done. The
            // frame that follows lets the scripts' first Start and Update run before the
            // CardManager is returned.
            root.SetActive(true);
            EngineLoop.Frame(1 / 60f);
            return cm;
        }

        /// <summary>
        /// Eleven items, State0 to State10, are placed 30 pixels apart, so State10 sits at x 300.
        /// Each is stored in the StateList field named stateItem plus its index, found by name, so
        /// the loop bound must match the fields StateList declares.
        /// </summary>
        static void BuildStateList(Transform c)
        {
            var list = Go("StateList", c, Parked, true).AddComponent<StateList>();
            for (int i = 0; i <= 10; i++)
            {
                var item = Go("State" + i, list.transform, new Vector2(i * 30, 0), true, typeof(Image)).AddComponent<StateItem>();
                item.stateNumber = Label("Number", item.transform, "0").gameObject.AddComponent<StateNumber>();
                typeof(StateList).GetField("stateItem" + i).SetValue(list, item);
            }
            list.zhuangbeiPanel = Go("Zhuangbei", list.transform, new Vector2(0, -40), true);
            for (int i = 0; i < 3; i++)
            {
                // Each of the three frames gets one Slot image, and both are appended in the same
                // pass, so index i of zhuangbeiListKuang and of zhuangbeiList refer to the same
                // frame; frames sit 40 pixels apart.
                var frame = Go("Kuang" + i, list.zhuangbeiPanel.transform, new Vector2(i * 40, 0), true, typeof(Image));
                list.zhuangbeiListKuang.Add(frame);
                list.zhuangbeiList.Add(Img("Slot", frame.transform, Vector2.zero));
            }
            list.yuBei = Go("YuBei", list.transform, new Vector2(0, 60), true, typeof(Image)).AddComponent<YuBei>();
            list.YuBeiNumber = Label("YuBeiNumber", list.yuBei.transform, "");
            list.daojishi = Label("Daojishi", list.transform, "");
        }

        /// <summary>
        /// With ui true, RectTransform is put first in the list, so Unity creates the object with a
        /// RectTransform in place of its Transform. SetParent with false keeps local values and the
        /// position is set afterwards, so the position is always relative to the parent; a Vector2
        /// argument arrives with z 0.
        /// </summary>
        static GameObject Go(string name, Transform parent, Vector3 localPosition, bool ui, params Type[] components)
        {
            var go = ui ? new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray()) : new GameObject(name, components);
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = localPosition;
            return go;
        }

        static void Size(GameObject go, float w, float h) => ((RectTransform)go.transform).sizeDelta = new Vector2(w, h);

        static T Panel<T>(string name, Transform parent, Vector2 at, float w, float h) where T : Component
        {
            var go = Go(name, parent, at, true, typeof(Image));
            Size(go, w, h);
            return go.AddComponent<T>();
        }

        static Image Img(string name, Transform parent, Vector2 at) => Go(name, parent, at, true).AddComponent<Image>();

        static Text Label(string name, Transform parent, string text)
        {
            var label = Go(name, parent, Vector2.zero, true).AddComponent<Text>();
            label.text = text;
            return label;
        }

        static CommonNumber Number(string name, Transform parent) => Label(name, parent, "").gameObject.AddComponent<CommonNumber>();

        static Button Btn(string label, Transform parent, Vector2 at, UnityEngine.Events.UnityAction click) =>
            Btn(Go(label, parent, at, true, typeof(Image)), label, click);

        static Button Btn(GameObject go, string label, UnityEngine.Events.UnityAction click)
        {
            Label("Label", go.transform, label);
            var button = go.AddComponent<Button>();
            if (click != null) button.onClick.AddListener(click);
            return button;
        }

        /// <summary>Unity's play mode starts from fresh statics: each load clears the game's static fields
        /// and runs their initialisers again.</summary>
        static unsafe void ResetStatics(Assembly game)
        {
            // Open generic type definitions are skipped because their static fields cannot be read
            // or written without type arguments.
            foreach (var type in game.GetTypes().Where(t => !t.IsGenericTypeDefinition && !t.Name.StartsWith("<")))
            {
                // DeclaredOnly handles each field once, on the type that declares it. Constants
                // cannot be written and readonly fields are left to the initializer. Writing null
                // to a value-type static through reflection stores its default, so an int counter
                // goes back to 0.
                foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
                // Calling the type initializer through its function pointer runs it as a plain
                // method, which lets it run again; the runtime itself runs a type initializer only
                // once. Fields are cleared first, so an initializer that assigns only some of them
                // leaves the rest at null or zero.
                if (type.TypeInitializer != null) ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
            }
        }
    }
}
