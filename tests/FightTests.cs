/*
 * Plays fights through the Play harness. Each test sends text commands (click, drag onto an item
 * or a screen point, wait, look) and reads the returned screen text for life, energy, population,
 * shields, hand and panel contents. Every test makes its own Play from a fixed number, and the
 * exact hands and values it asserts depend on that number giving the same fight on each run. Tests
 * that need a certain card end turns in a bounded loop until the card turns up. EnemyLife below
 * sums enemy life and shields for the damage checks.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class FightTests
    {
        [Fact]
        public void AFightIsWonWithCardsAndEndedTurns()
        {
            var play = new Play(1);
            // With this start choice the soldier begins at 110/110, which is 25 above the 85/85
            // seen in the tests that call NewGame without one.
            play.NewGame("提升25点生命上限");
            // Item is given a pattern to find in the screen text and returns the reference that
            // click and drag take.
            var start = play.Do("click " + play.Item("guaiwu>.*pulsing"), "wait 1", "look");
            Assert.Contains("战斗开始", start);
            Assert.Contains("\"第1回合\"", start);
            Assert.Equal(2, Play.Energy(start));
            Assert.Contains("\"0/4\"", start);
            Assert.Contains("ours 士兵 110/110", start);
            // The trailing newline makes each match a whole lizard line with nothing after its
            // life.
            Assert.Equal(2, Play.Count(start, "enemy 小蜥蜴 36/36\n"));
            Assert.Equal(3, Play.Count(start, "intent YuBei/"));
            var hand = Play.Section(start, "ShouPaiQu");
            Assert.Equal(4, Play.Count(hand, "<cards/"));
            Assert.Contains("<cards/dagongzai>", hand);
            var reward = play.WinFight();
            // The pattern fixes the order of the reward lines and requires the indented [4] entry
            // right after the gold line.
            Assert.Matches("\"启程\"\\n.*\"选牌\"\\n.*\"获得金币\"\\n  \\[4\\]", reward);
            play.NoErrors();
        }

        [Fact]
        public void ACardCostingMoreThanTheEnergyLeftStaysInHand()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            // These two cards use up the starting energy, which is checked to be 0 before the
            // second Wuzhuang is tried.
            play.Do("drag " + play.Item("cards/Changguidaji") + " " + play.Item("enemy"), "wait 1");
            play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "wait 1");
            Assert.Equal(0, Play.Energy(play.Look()));
            var screen = play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "look");
            Assert.Contains("\"能量不足\"", screen);
            Assert.Contains("<cards/Wuzhuang>", Play.Section(screen, "ShouPaiQu"));
            Assert.Equal(0, Play.Energy(screen));
            play.NoErrors();
        }

        [Fact]
        public void AShieldTakesTheEnemiesHitsBeforeLife()
        {
            // Runs a whole game twice with the same number, so both runs take the same enemy hits
            // and differ only in the shield.
            int Life(bool shielded)
            {
                var play = new Play(1);
                play.NewGame();
                play.Enter();
                if (shielded)
                {
                    play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "wait 1");
                    Assert.Contains("ours 士兵 85/85  states: 盾 4", play.Look());
                }
                play.EndTurn();
                var after = play.EndTurn();
                Assert.DoesNotContain("ours 士兵 85/85  states: 盾 4", after);
                play.NoErrors();
                return int.Parse(Regex.Match(after, "ours 士兵 (\\d+)/85").Groups[1].Value);
            }
            int bare = Life(false);
            Assert.True(bare < 85);
            // This assumes the hits total at least 4, so the whole shield is used up: if the bare
            // run ends at 79, the shielded run must end at 83.
            Assert.Equal(bare + 4, Life(true));
        }

        [Fact]
        public void TheArmorBonusAddsToShieldGainsButNotToABrokenShield()
        {
            // The weapon discovery after the first win is used to take WuqiYongbinghujia into the
            // next fight.
            var play = Play.AfterFirstFight(2);
            play.Do("click 发现一件武器", "wait 1");
            play.Do("click " + play.Item("cards/WuqiYongbinghujia"), "click 启程", "wait 1");
            play.Enter();
            play.Do("drag " + play.Item("cards/WuqiYongbinghujia") + " " + play.Item("ours 士兵"), "wait 1");
            var shielded = play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "wait 1", "look");
            // The same Wuzhuang that gives 盾 4 on its own gives 盾 5 with this equipment on, so the
            // bonus adds 1.
            Assert.Contains("ours 士兵 85/85  states: 盾 5  equipment: [cards/WuqiYongbinghujia]\n", shielded);
            var hit = Regex.Match(play.EndTurn(), "ours 士兵 (\\d+)/85  (\\S+)");
            Assert.True(int.Parse(hit.Groups[1].Value) < 85);
            // Here equipment: comes straight after the life, so no states section is left and the
            // broken shield keeps none of the bonus.
            Assert.Equal("equipment:", hit.Groups[2].Value);
            play.NoErrors();
        }

        [Fact]
        public void ASummonNeedsFreePopulation()
        {
            var play = new Play(126);
            Assert.Contains("\"4/4\"", play.Replay("to-full-population"));
            // The summon is dragged onto the screen point 960,700 rather than onto an item.
            var screen = play.Do("drag " + play.Item("cards/kuangzhanshi") + " 960,700", "wait 0.25", "look");
            Assert.Contains("\"人口不足\"", screen);
            Assert.Contains("\"4/4\"", screen);
            Assert.Contains("<cards/kuangzhanshi>", Play.Section(screen, "ShouPaiQu"));
            play.NoErrors();
        }

        [Fact]
        public void ACardThatExhaustsCardsWaitsForEnoughPicks()
        {
            var play = Play.AfterFirstFight(14);
            var screen = EnterWithPojunchongfeng(play);
            // Ends turns, at most 8 of them, until Pojunchongfeng is in hand and at least 2 energy
            // is left.
            for (int turn = 0; turn < 8 && !(screen.Contains("<cards/Pojunchongfeng>") && Play.Energy(screen) >= 2); turn++)
                screen = play.EndTurn();
            var prompt = play.Do("drag " + play.Item("cards/Pojunchongfeng") + " " + play.Item("enemy"), "wait 0.5", "look");
            Assert.Contains("\"请选择你要消耗的卡牌(1张)\"", prompt);
            int hand = Play.Count(Play.Section(prompt, "DoSomethingPanel"), "<cards/");
            Assert.True(hand > 0);
            // Confirming before any card is picked must be refused.
            Assert.Contains("\"请选择足够的卡牌\"", play.Do("click 确定", "look"));
            var pick = play.Item("<cards/");
            Assert.Contains("(tinted 0.5,1,0.5)", play.Do("click " + pick, "look"));
            var after = play.Do("click 确定", "wait 1", "look");
            Assert.DoesNotContain("-- DoSomethingPanel --", after);
            Assert.True(EnemyLife(after) < EnemyLife(prompt));
            // Afterwards the hand holds one card fewer than the panel listed: for example, 4 cards
            // listed leave 3 in hand.
            Assert.Equal(hand - 1, Play.Count(Play.Section(after, "ShouPaiQu"), "<cards/"));
            Assert.Equal(1, Play.Count(play.Do("click 消耗堆", "look"), "-- XiaoHaoQu --"));
            play.NoErrors();
        }

        [Fact]
        public void ACardThatExhaustsCardsHitsWhenItIsTheLastInHand()
        {
            var play = Play.AfterFirstFight(9);
            var screen = EnterWithPojunchongfeng(play);
            for (int turn = 0; turn < 12; turn++)
            {
                // Reads each hand card's id and the quoted number after it, skipping one optional
                // quoted text that does not start with a digit; the numbers are summed against the
                // energy as costs.
                var hand = Regex.Matches(Play.Section(screen, "ShouPaiQu"), "<cards/(\\w+)>(?: \"[^\"\\d][^\"]*\")? \"(\\d+)\"");
                // Stops once Pojunchongfeng is in hand, Nianye is not, and all the costs fit in
                // the energy (for example, costs 1, 1, 0 and 2 against 4 energy), so every other
                // card can be played first.
                if (hand.Any(c => c.Groups[1].Value == "Pojunchongfeng") && hand.All(c => c.Groups[1].Value != "Nianye")
                    && hand.Sum(c => int.Parse(c.Groups[2].Value)) <= Play.Energy(screen)) break;
                screen = play.EndTurn();
            }
            // Plays every other card, each copy in turn: dagongzai onto the screen point, Wuzhuang
            // onto the soldier and the rest onto an enemy.
            foreach (var card in new[] { "dagongzai", "Wuzhuang", "Changguidaji", "Guao" })
                while (screen.Contains("<cards/" + card + ">"))
                    screen = play.Do("drag " + play.Item("cards/" + card) + " " + (card == "dagongzai" ? "960,700" : play.Item(card == "Wuzhuang" ? "ours 士兵" : "enemy ")), "wait 1.5", "look");
            Assert.Equal(1, Play.Count(Play.Section(screen, "ShouPaiQu"), "<cards/"));
            int before = EnemyLife(screen);
            // With no other card left to exhaust, the card must hit at once without opening the
            // pick panel.
            var after = play.Do("drag " + play.Item("cards/Pojunchongfeng") + " " + play.Item("enemy "), "wait 1.5", "look");
            Assert.DoesNotContain("-- DoSomethingPanel --", after);
            Assert.True(EnemyLife(after) < before);
            play.NoErrors();
        }

        [Fact]
        public void EquipmentGoesOnlyIntoAFreeSlot()
        {
            var play = new Play(34);
            play.NewGame();
            // In each of two fights, the reward's weapon discovery is used to take a cards/Wuqi
            // card.
            for (int fight = 0; fight < 2; fight++)
            {
                play.Enter();
                play.WinFight();
                play.Do("click 发现一件武器", "wait 1");
                play.Do("click " + play.Item("cards/Wuqi"), "click 启程", "wait 1");
            }
            var screen = play.Enter();
            screen = play.Do("drag " + play.Item("cards/dagongzai") + " 960,700", "wait 1", "look");
            for (int turn = 0; turn < 10 && !screen.Contains("\"已达装备上限\""); turn++)
            {
                // The bracketed number before a weapon card is passed straight to drag as its
                // source.
                var weapon = Regex.Match(screen, @"\[(\d+)\] <cards/(Wuqi\w+)>");
                if (!weapon.Success)
                {
                    screen = play.EndTurn();
                    continue;
                }
                // A weapon dragged onto a 打工仔 whose equipment list is empty must be equipped; the
                // loop ends as soon as a drag is refused with 已达装备上限.
                bool free = Regex.IsMatch(screen, "ours 打工仔 .*equipment: \\[\\]");
                screen = play.Do("drag " + weapon.Groups[1].Value + " " + play.Item("ours 打工仔"), "look");
                if (free) Assert.Matches("ours 打工仔 .*equipment: \\[cards/" + weapon.Groups[2].Value + "\\]", screen);
            }
            Assert.Contains("\"已达装备上限\"", screen);
            Assert.Contains("<cards/Wuqi", Play.Section(screen, "ShouPaiQu"));
            play.NoErrors();
        }

        /// <summary>Takes 残忍爪击 from the reward's card offer and enters the next fight; returns its screen.</summary>
        static string EnterWithPojunchongfeng(Play play)
        {
            play.Do("click 选牌", "wait 1");
            play.Do("click " + play.Item("cards/Pojunchongfeng"), "click 启程", "wait 1");
            return play.Enter();
        }

        /// <summary>The enemies' life and shields together.</summary>
        static int EnemyLife(string screen)
        {
            int total = 0;
            bool enemy = false;
            // Each unit line sets whether the shield states that follow belong to an enemy. For
            // example, two lizards at 36/36, one of them with state 盾 5, give 36 + 36 + 5 = 77.
            foreach (Match m in Regex.Matches(screen, "\\] (ours|enemy) \\S+ (\\d+)/|state 盾 (\\d+)"))
            {
                if (m.Groups[1].Success) enemy = m.Groups[1].Value == "enemy";
                if (enemy) total += int.Parse(m.Groups[m.Groups[1].Success ? 2 : 3].Value);
            }
            return total;
        }

        [Fact]
        public void TheGameIsLostWhenTheHerosLifeRunsOut()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            // The game-over panel must show the 经验 line counting up from 0 out of 500, followed by
            // the numbered 主菜单 entry.
            Assert.Matches("-- GameOverPanel --\n  \"经验:0\\+\\d+/500\"\n  \\[\\d+\\] \"主菜单\"", play.Lose());
            play.NoErrors();
        }
    }
}
