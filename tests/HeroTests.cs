/*
 * Drives the game through a Play session with scripted commands and checks the starting rewards
 * offered after picking the 士兵 hero. Each test builds its own Play from a fixed number, then reads
 * the screen text returned by Do or Enter. The tests check that each reward shows up later: raised
 * max life on the dialog, an extra equipment slot or more life in the first fight, and healing at
 * the next fight. Every test ends with NoErrors.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class HeroTests
    {
        /// <summary>
        /// The four starting reward labels; the start offer must show exactly two of them.
        /// </summary>
        static readonly string[] Rewards = { "提升25点生命上限", "所有单位提升6点生命上限", "英雄获得1额外装备槽", "战斗开始回复9点生命" };

        [Fact]
        public void SoldierTakesAStartingRewardAndSetsOut()
        {
            var play = new Play(1);
            play.Do("click 开始", "wait 1", "click 士兵");
            var offer = play.Do("click 开始游戏", "wait 1", "look");
            // Count with Contains counts distinct labels found in the screen, so a label shown
            // twice still counts once.
            Assert.Equal(2, Rewards.Count(r => offer.Contains(r)));
            var dialog = play.Do("click 提升25点生命上限", "wait 1", "look");
            // 110 is the 85 starting life from the start screen plus the 25 of the chosen reward.
            Assert.Contains("\"110/110\"", dialog);
            Assert.Matches("-- Duihuakuang --\\n  \\[1\\] <BaseButtonImage/Qicheng> \"出发\"\\n--", dialog);
            var deck = play.Do("click 牌库", "look");
            // Ten is the eight starting cards plus the Shouhu and Guao checked below.
            Assert.Equal(10, Play.Count(deck, "<cards/"));
            Assert.Contains("<cards/Shouhu>", deck);
            Assert.Contains("<cards/Guao>", deck);
            // The first 牌库 click closes the deck view opened above, since the same button toggles
            // it.
            var map = play.Do("click 牌库", "click 出发", "wait 0.9", "look");
            Assert.Contains("章节开始", map);
            Assert.Equal(4, Play.Count(map, "pulsing  clickable"));
            Assert.Equal(4, Regex.Matches(map, "row 19  pulsing  clickable").Count);
            // All four clickable items are the pulsing row-19 nodes, so nothing else on the map
            // can be clicked at chapter start.
            Assert.Equal(4, Play.Count(map, "clickable"));
            play.NoErrors();
        }

        [Fact]
        public void TheHealingRewardHealsNinePointsAtTheNextFight()
        {
            var play = new Play(2);
            play.NewGame("战斗开始回复9点生命");
            play.Enter();
            var life = Regex.Match(play.WinFight(), "\"生命\"\n  \"(\\d+)/(\\d+)\"");
            int now = int.Parse(life.Groups[1].Value), max = int.Parse(life.Groups[2].Value);
            // At least seven points must be missing, so the expected value below is at least 7
            // above now and the heal cannot go unseen; for example 70/85 expects 79/85, while
            // 80/85 would be capped at 85.
            Assert.True(now + 6 < max);
            play.Do("click 启程", "wait 1");
            Assert.Contains($"ours 士兵 {System.Math.Min(now + 9, max)}/{max}", play.Enter());
            play.NoErrors();
        }

        [Theory]
        [InlineData(3, "所有单位提升6点生命上限", "ours 士兵 91/91  equipment: \\[\\]$")]
        [InlineData(2, "英雄获得1额外装备槽", "ours 士兵 85/85  equipment: \\[\\] \\[\\]$")]
        public void EachStartingRewardTakesEffectInTheFirstFight(int seed, string reward, string hero)
        {
            var play = new Play(seed);
            play.NewGame(reward);
            Assert.Matches(new Regex(hero, RegexOptions.Multiline), play.Enter());
            play.NoErrors();
        }
    }
}
