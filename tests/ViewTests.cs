/*
 * Checks panels that open and close on the same button during a fight, and info panels that show
 * while pressed or hovered. It also checks the way back to the main menu from settings or from a
 * defeat. AssertFreshGame is shared by the last two tests. It proves that a game begun after
 * returning to the menu starts like a new session, with 85/85 life, eight cards and four start
 * nodes.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class ViewTests
    {
        [Fact]
        public void PilesDeckBackpackAndCardGridOpenAndClose()
        {
            var play = new Play(1);
            play.NewGame();
            var fight = play.Enter();
            // The exhaust pile view is closed when a fight starts.
            Assert.DoesNotContain("-- XiaoHaoQu --", fight);
            var draw = play.Do("click 抽牌堆", "look");
            // Six cards remain to draw because four of the ten are dealt to the hand; the next
            // lines check that the hand shows four.
            Assert.Equal(6, Play.Count(Play.Section(draw, "ChouPaiQu"), "<cards/"));
            var discard = play.Do("click 弃牌堆", "look");
            Assert.Contains("-- QiPaiQu --", discard);
            // Opening one pile closes the other.
            Assert.DoesNotContain("-- ChouPaiQu --", discard);
            var exhaust = play.Do("click 消耗堆", "look");
            Assert.Contains("-- XiaoHaoQu --", exhaust);
            Assert.DoesNotContain("-- QiPaiQu --", exhaust);
            Assert.DoesNotContain("-- XiaoHaoQu --", play.Do("click 消耗堆", "look"));
            // The first 手牌 click hides the hand cards, and the second shows the four again.
            Assert.DoesNotContain("<cards/", Play.Section(play.Do("click 手牌", "look"), "ShouPaiQu"));
            Assert.Equal(4, Play.Count(Play.Section(play.Do("click 手牌", "look"), "ShouPaiQu"), "<cards/"));
            Assert.Equal(10, Play.Count(Play.Section(play.Do("click 牌库", "look"), "PaikuContainer"), "<cards/"));
            Assert.DoesNotContain("-- PaikuContainer --", play.Do("click 牌库", "look"));
            Assert.Contains("-- BeibaoPanelContainer --", play.Do("click 背包", "look"));
            Assert.DoesNotContain("-- BeibaoPanelContainer --", play.Do("click 背包", "look"));
            var grid = Play.Section(play.Do("click 卡池", "look"), "CardPanel");
            Assert.Equal(10, Play.Count(grid, "<cards/"));
            Assert.DoesNotContain("-- CardPanel --", play.Do("click 关闭", "look"));
            play.NoErrors();
        }

        [Fact]
        public void LongPressAndHoverShowInfoUntilReleased()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            var card = play.Do("press " + play.Item("cards/Changguidaji"));
            Assert.Contains("-- InfoPanel --\n  \"常规打击 / 造成6伤害 / 攻击\"", card);
            // The info panel shows only while pressed; the next Look must find it gone.
            Assert.DoesNotContain("-- InfoPanel --", play.Look());
            var intent = play.Do("press " + play.Item("intent YuBei/For"));
            Assert.Matches("-- InfoPanel --\\n  \"小蜥蜴 / 基础攻击7 / [^\\n]*行动：强化友军\"", intent);
            Assert.DoesNotContain("-- InfoPanel --", play.Look());
            // Dragging Wuzhuang onto the hero gives it a 盾 state to hover.
            play.Do("drag " + play.Item("cards/Wuzhuang") + " " + play.Item("ours 士兵"), "wait 1");
            Assert.Contains("-- InfoPanel --\n  \"盾:抵消收到的伤害\"", play.Do("hover " + play.Item("state 盾"), "look"));
            Assert.DoesNotContain("-- InfoPanel --", play.Do("leave " + play.Item("state 盾"), "look"));
            play.NoErrors();
        }

        /// <summary>
        /// Expects Play on the main menu; after the dialog and deck checks it starts the run, and
        /// the map from NewGame must show only the four row-19 start nodes pulsing.
        /// </summary>
        static void AssertFreshGame(Play play)
        {
            var dialog = play.Do("click 开始", "wait 1", "look");
            Assert.Matches("\"士兵\"\\n.*\"开始游戏\"", dialog);
            Assert.Contains("\"50\"", dialog);
            Assert.Contains("\"85/85\"", dialog);
            Assert.Contains("\"0/4\"", dialog);
            Assert.Equal(8, Play.Count(Play.Section(play.Do("click 牌库", "look"), "PaikuContainer"), "<cards/"));
            play.Do("click 牌库", "click 士兵", "click 开始游戏", "wait 1");
            var map = play.NewGame();
            Assert.Equal(4, Play.Count(map, "row 19  pulsing"));
            // Total pulsing must equal row-19 pulsing, so no node stays pulsing from the run left
            // behind.
            Assert.Equal(4, Play.Count(map, "pulsing"));
        }

        [Fact]
        public void SettingsLeadBackToTheGameOrToTheMainMenu()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            Assert.Contains("-- SettingPanel --", play.Do("click 设置", "wait 1", "look"));
            var back = play.Do("click 返回游戏", "wait 1", "look");
            Assert.DoesNotContain("-- SettingPanel --", back);
            Assert.Contains("\"第1回合\"", back);
            var menu = play.Do("click 设置", "wait 1", "click 主菜单", "wait 2", "look");
            // The main menu must be the first section of the screen.
            Assert.StartsWith("-- ZhuCaidan --", menu);
            Assert.Contains("[1] \"开始\"", menu);
            AssertFreshGame(play);
            play.NoErrors();
        }

        [Fact]
        public void AfterADefeatTheMainMenuStartsACleanGame()
        {
            var play = new Play(1);
            play.NewGame();
            play.Enter();
            play.Lose();
            Assert.StartsWith("-- ZhuCaidan --", play.Do("click 主菜单", "wait 2", "look"));
            AssertFreshGame(play);
            var fight = play.Enter();
            Assert.Equal(1, Play.Count(fight, "] ours "));
            // Only the hero fights for our side, against two full-life 小蜥蜴, so nothing from the
            // lost fight carries over.
            Assert.Equal(2, Play.Count(fight, "] enemy 小蜥蜴 36/36"));
            play.NoErrors();
        }
    }
}
