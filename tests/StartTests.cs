/*
 * Checks the way from the main menu to the hero dialog, with 50, 85/85 and 0/4 shown and no map
 * rows yet. It also checks the starting deck of 3 Wuzhuang, 1 dagongzai and 4 Changguidaji, eight
 * cards in all.
 */
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainMenuStartsANewGame()
        {
            var play = new Play(1);
            Assert.Contains("[1] \"开始\"", play.Look());
            var screen = play.Do("click 开始", "wait 1", "look");
            Assert.DoesNotContain("主菜单", screen);
            Assert.Contains("<jiandunhuabu>", screen);
            Assert.Matches("士兵.*\\n.*开始游戏", screen);
            Assert.Contains("\"50\"", screen);
            Assert.Contains("\"85/85\"", screen);
            Assert.Contains("\"0/4\"", screen);
            // No map rows may show before the game starts.
            Assert.DoesNotContain("row ", screen);
            var deck = play.Do("click 牌库", "look");
            Assert.Equal(3, Play.Count(deck, "cards/Wuzhuang"));
            Assert.Equal(1, Play.Count(deck, "cards/dagongzai"));
            Assert.Equal(4, Play.Count(deck, "cards/Changguidaji"));
            play.NoErrors();
        }
    }
}
