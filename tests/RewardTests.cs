/*
 * Covers the rewards after a fight, a shop, a chest and hero training. A used option must vanish
 * from the Duihuakuang section. A card offer in XuanPaiQu must come back identical when closed and
 * reopened. Deck changes are read back by counting "<cards/" entries in the PaikuContainer
 * section. Play.Section cuts one named section out of a screen, so counts ignore cards shown
 * elsewhere.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class RewardTests
    {
        [Fact]
        public void FightRewardsGiveGoldACardAndARemoval()
        {
            var play = Play.AfterFirstFight(1);
            // Gold is read before claiming, and the banner amount is added to it; for example, 50
            // gold and a banner of 12 expect "62".
            int gold = int.Parse(Regex.Match(play.Look(), "\"金币\"\\n  \"(\\d+)\"").Groups[1].Value);
            var paid = play.Do("click 获得金币", "wait 0.5", "look");
            var banner = Regex.Match(paid, "\"获得 (\\d+) 金币\"");
            Assert.True(banner.Success);
            Assert.Contains("\"金币\"\n  \"" + (gold + int.Parse(banner.Groups[1].Value)) + "\"", paid);
            // Only the dialog section is checked, so the claimed option must be gone from it.
            Assert.DoesNotContain("获得金币", Play.Section(paid, "Duihuakuang"));

            var offer = Play.Section(play.Do("click 选牌", "wait 1", "look"), "XuanPaiQu");
            Assert.Equal(3, Play.Count(offer, "<cards/"));
            Assert.DoesNotContain("-- XuanPaiQu --", play.Do("click 返回", "wait 1", "look"));
            // Reopening must show the same three cards, not a new draw.
            Assert.Equal(offer, Play.Section(play.Do("click 选牌", "wait 1", "look"), "XuanPaiQu"));
            var card = Regex.Match(offer, "<cards/\\w+>").Value;
            // Takes the first offered card, then opens the deck; it grows from 10 to 11.
            var deck = play.Do("click " + play.Item(card), "wait 1", "click 牌库", "look");
            Assert.DoesNotContain("-- XuanPaiQu --", deck);
            Assert.DoesNotContain("选牌", Play.Section(deck, "Duihuakuang"));
            Assert.Equal(11, Play.Count(Play.Section(deck, "PaikuContainer"), "<cards/"));
            Assert.Contains(card, Play.Section(deck, "PaikuContainer"));

            // The first 牌库 click closes the deck; one removal is available after a fight.
            Assert.Contains("\"移除\" \"1\"", play.Do("click 牌库", "click 移除卡牌", "wait 1", "look"));
            play.Do("click 牌库");
            play.Do("click " + play.Item("cards/Changguidaji"), "wait 1");
            // Cancelling the confirm panel must keep all four Changguidaji and leave the removal
            // count at 1.
            var kept = play.Do("click 取消", "wait 1", "look");
            Assert.DoesNotContain("-- QuerenShanchuMianban --", kept);
            Assert.Equal(4, Play.Count(Play.Section(kept, "PaikuContainer"), "<cards/Changguidaji>"));
            Assert.Contains("\"移除\" \"1\"", kept);
            play.Do("click " + play.Item("cards/Changguidaji"), "wait 1");
            var removed = play.Do("click 确认删除", "wait 1", "look");
            // Confirming drops one copy, 4 to 3, and uses the removal, 1 to 0.
            Assert.Equal(3, Play.Count(Play.Section(removed, "PaikuContainer"), "<cards/Changguidaji>"));
            Assert.Contains("\"移除\" \"0\"", removed);
            play.NoErrors();
        }

        [Fact]
        public void EachCardOfferKeepsItsOwnCardsWhenReopened()
        {
            var play = Play.AfterFirstFight(2);
            var cards = Play.Section(play.Do("click 选牌", "wait 1", "look"), "XuanPaiQu");
            play.Do("click 返回", "wait 1");
            var weapon = Play.Section(play.Do("click 发现一件武器", "wait 1", "look"), "XuanPaiQu");
            // The pattern allows only the section's header line and one entry, which must be a
            // Wuqi card.
            Assert.Matches("^[^\\n]*\\n  \\[\\d+\\] <cards/Wuqi\\w+> [^\\n]*\\n$", weapon);
            play.Do("click 返回", "wait 1");
            // Opening the weapon offer must not replace the card offer.
            Assert.Equal(cards, Play.Section(play.Do("click 选牌", "wait 1", "look"), "XuanPaiQu"));
            var after = play.Do("click " + play.Item("<cards/"), "wait 1", "look");
            // Taking a card removes only 选牌 from the dialog; the weapon option stays.
            Assert.DoesNotContain("选牌", Play.Section(after, "Duihuakuang"));
            Assert.Contains("发现一件武器", Play.Section(after, "Duihuakuang"));
            play.NoErrors();
        }

        [Fact]
        public void TheShopOffersThreeRecruitsForTheDeck()
        {
            var play = new Play(2);
            play.SturdyGame();
            play.TravelToShopOrChest();
            // The pattern picks a shop node whose line also shows it pulsing.
            var shop = play.Do("click " + play.Item("shangdian>.*pulsing"), "wait 2", "look");
            Assert.Contains("<shangdianbu>", shop);
            // The shop dialog must offer 选择一名跟随者 and end with 出发.
            Assert.Matches("\"选择一名跟随者\"\n.*\"出发\"\n$", Play.Section(shop, "Duihuakuang"));
            var offer = Play.Section(play.Do("click 选择一名跟随者", "wait 1", "look"), "XuanPaiQu");
            Assert.Equal(3, Play.Count(offer, "<cards/"));
            // jianji must never be among the recruits.
            Assert.DoesNotContain("<cards/jianji>", offer);
            var card = Regex.Match(offer, "<cards/\\w+>").Value;
            var deck = Play.Section(play.Do("click " + play.Item(card), "wait 1", "click 牌库", "look"), "PaikuContainer");
            Assert.Equal(11, Play.Count(deck, "<cards/"));
            Assert.Contains(card, deck);
            Assert.Contains("row 14  pulsing", play.Do("click 牌库", "click 出发", "wait 1", "look"));
            play.NoErrors();
        }

        [Fact]
        public void AChestRelicTakesEffectAndGoesToTheBackpack()
        {
            var play = new Play(59);
            // Replays a named command script to reach the first chest.
            var chest = play.Replay("to-first-chest");
            Assert.Contains("<baoxiangbu>", chest);
            Assert.Matches("\"打开宝箱\"\n.*\"出发\"\n$", Play.Section(chest, "Duihuakuang"));
            var offer = play.Do("click 打开宝箱", "wait 1", "look");
            // The BaoWuQu section must hold exactly one relic, jvmoxinzang.
            Assert.Matches("^[^\n]*\n  \\[\\d+\\] <BaseButtonImage/jvmoxinzang>\n$", Play.Section(offer, "BaoWuQu"));
            // Pressing shows the relic's info without taking it, as the next check shows.
            var info = play.Do("press " + play.Item("jvmoxinzang"));
            Assert.Contains("-- InfoPanel --\n  \"巨魔心脏 / 提升15生命值和1生命回复/回合\"", info);
            var life = Regex.Match(play.Look(), "\"生命\"\\n  \"(\\d+)/(\\d+)\"");
            Assert.Contains("jvmoxinzang", Play.Section(play.Look(), "BaoWuQu"));
            var taken = play.Do("click " + play.Item("jvmoxinzang"), "wait 1", "look");
            // Taking it raises max life by 15 and keeps current life; for example, 60/85 becomes
            // 60/100.
            Assert.Contains($"\"{life.Groups[1].Value}/{int.Parse(life.Groups[2].Value) + 15}\"", taken);
            Assert.DoesNotContain("jvmoxinzang", Play.Section(taken, "BaoWuQu"));
            var bag = play.Do("click 背包", "look");
            Assert.Contains("<BaseButtonImage/jvmoxinzang>", Play.Section(bag, "BeibaoPanelContainer"));
            // The relic's info stays available from the backpack.
            Assert.Contains("\"巨魔心脏 / 提升15生命值和1生命回复/回合\"", play.Do("press " + play.Item("jvmoxinzang")));
            play.NoErrors();
        }

        [Fact]
        public void HeroTrainingCanRaiseTheStartingEnergy()
        {
            var play = Play.AfterFirstFight(33);
            var trained = play.Do("click 提升英雄体质", "wait 0.5", "look");
            // The training option shows a +1 starting energy banner and is then removed from the
            // dialog.
            Assert.Contains("\"初始能量+ 1\"", trained);
            Assert.DoesNotContain("提升英雄体质", Play.Section(trained, "Duihuakuang"));
            play.Do("click 启程", "wait 1");
            // Play.Energy reads the energy from the next fight's screen.
            Assert.Equal(3, Play.Energy(play.Enter()));
            play.NoErrors();
        }
    }
}
