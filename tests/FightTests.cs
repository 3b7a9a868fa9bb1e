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
            play.NewGame("提升25点生命上限");
            var start = play.Do("click " + play.Item("guaiwu>.*pulsing"), "wait 1", "look");
            Assert.Contains("战斗开始", start);
            Assert.Contains("\"第1回合\"", start);
            Assert.Equal(2, Play.Energy(start));
            Assert.Contains("\"0/4\"", start);
            Assert.Contains("ours 士兵 110/110", start);
            Assert.Equal(2, Play.Count(start, "enemy 小蜥蜴 36/36\n"));
            Assert.Equal(3, Play.Count(start, "intent YuBei/"));
            var hand = Regex.Match(start, "-- ShouPaiQu --\\n((?:  [^\\n]*\\n)*)").Groups[1].Value;
            Assert.Equal(4, Play.Count(hand, "<cards/"));
            Assert.Contains("<cards/dagongzai>", hand);
            var reward = play.WinFight();
            Assert.Matches("\"启程\"\\n.*\"选牌\"\\n.*\"获得金币\"\\n  \\[4\\]", reward);
            play.NoErrors();
        }

        [Fact]
        public void ACardCostingMoreThanTheEnergyLeftStaysInHand()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            play.Do("drag " + play.Item("cards/Changguidaji") + " " + play.Item("enemy"), "wait 1");
            play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "wait 1");
            Assert.Equal(0, Play.Energy(play.Look()));
            var screen = play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "look");
            Assert.Contains("\"能量不足\"", screen);
            Assert.Contains("<cards/Wuzhuang>", Regex.Match(screen, "-- ShouPaiQu --\n((?:  [^\n]*\n)*)").Value);
            Assert.Equal(0, Play.Energy(screen));
            play.NoErrors();
        }

        [Fact]
        public void AShieldTakesTheEnemiesHitsBeforeLife()
        {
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
            Assert.Equal(bare + 4, Life(true));
        }

        [Fact]
        public void TheGameIsLostWhenTheHerosLifeRunsOut()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            string screen = "";
            for (int turn = 0; turn < 20 && !screen.Contains("-- GameOverPanel --"); turn++) screen = play.EndTurn();
            Assert.Matches("-- GameOverPanel --\n  \"经验:0\\+\\d+/500\"\n  \\[\\d+\\] \"主菜单\"", screen);
            play.NoErrors();
        }
    }
}
