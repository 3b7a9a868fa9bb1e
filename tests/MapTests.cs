/*
 * Walks one step of the map loop: a row-18 node can't be entered at chapter start, while Enter
 * leaves the map for a fight. After the fight is won, 启程 brings the map back with only row-18
 * nodes pulsing, and 地图 hides and shows it.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class MapTests
    {
        [Fact]
        public void ANodeLeadsToAFightAndBackToTheNextRow()
        {
            var play = new Play(1);
            play.NewGame();
            // Row-18 nodes are not reachable yet, so this click must leave the map open and start
            // no round.
            var still = play.Do("click " + play.Item("row 18"), "wait 1", "look");
            Assert.Contains("-- MapPanelContainer --", still);
            Assert.DoesNotContain("第1回合", still);
            var fight = play.Enter();
            Assert.DoesNotContain("-- MapPanelContainer --", fight);
            Assert.Contains("第1回合", fight);
            play.WinFight();
            var map = play.Do("click 启程", "wait 1", "look");
            Assert.Contains("-- MapPanelContainer --", map);
            Assert.DoesNotContain("row 19  pulsing", map);
            var next = Regex.Matches(map, "row (\\d+)  pulsing");
            Assert.NotEmpty(next);
            // Rows count down, so after a row-19 fight every pulsing node is on row 18.
            Assert.All(next, m => Assert.Equal("18", m.Groups[1].Value));
            Assert.DoesNotContain("-- MapPanelContainer --", play.Do("click 地图", "look"));
            Assert.Contains("row 18  pulsing", play.Do("click 地图", "look"));
            play.NoErrors();
        }
    }
}
