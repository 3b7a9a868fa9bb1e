using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A game played through the host's scene and commands, with a fixed seed and its errors captured.</summary>
    sealed class Play
    {
        readonly StringWriter errors = new StringWriter();
        readonly Session session;

        public Play(int seed)
        {
            Console.SetError(errors);
            session = new Session();
            session.Run("seed " + seed);
        }

        public string Do(params string[] lines) => string.Concat(lines.Select(session.Run));

        public string Look() => Do("look");

        /// <summary>The number of the first item on screen whose line matches the pattern.</summary>
        public string Item(string pattern)
        {
            var m = Regex.Match(Look(), @"\[(\d+)\][^\n]*" + pattern);
            Assert.True(m.Success, "no item like " + pattern + " on screen:\n" + Look());
            return m.Groups[1].Value;
        }

        /// <summary>A new game whose first fight has just been won: the reward dialog is up.</summary>
        public static Play AfterFirstFight(int seed)
        {
            var play = new Play(seed);
            play.NewGame();
            play.Enter();
            play.WinFight();
            play.Do("wait 1");
            return play;
        }

        /// <summary>Plays a recorded game from tests/data, one command a line; returns what the last line printed.</summary>
        public string Replay(string name)
        {
            string last = "";
            foreach (var line in File.ReadLines(Path.Combine(AppContext.BaseDirectory, "data", name + ".txt"))) last = Do(line);
            return last;
        }

        /// <summary>Starts a new game as the soldier, takes the given starting reward (the first offered if none)
        /// and sets out: returns the map.</summary>
        public string NewGame(string reward = null)
        {
            if (!Look().Contains("-- Duihuakuang --")) Do("click 开始", "wait 1", "click 士兵", "click 开始游戏", "wait 1");
            Do("look", "click " + (reward ?? "1"), "wait 1");
            return Do("click 出发", "wait 2", "look");
        }

        /// <summary>Clicks the first pulsing map node of the given kind and waits for what it opens.</summary>
        public string Enter(string node = "guaiwu") => Do("click " + Item("/" + node + ">.*pulsing"), "wait 2", "look");

        /// <summary>Opens the game as NewGame does, taking the sturdiest starting reward offered.</summary>
        public string SturdyGame()
        {
            var offer = Do("click 开始", "wait 1", "click 士兵", "click 开始游戏", "wait 1", "look");
            return NewGame(offer.Contains("提升25点生命上限") ? "提升25点生命上限" : offer.Contains("战斗开始回复9点生命") ? "战斗开始回复9点生命" : null);
        }

        /// <summary>Travels the map until a shop or chest pulses: each row's first pulsing fight is won,
        /// taking hero training when offered, then 启程. Returns the map showing the shop or chest.</summary>
        public string TravelToShopOrChest()
        {
            var map = Look();
            for (int row = 0; row < 19 && !Regex.IsMatch(map, "(shangdian|baoxiang)>  row \\d+  pulsing"); row++)
            {
                Do("click " + Item("row \\d+  pulsing"), "wait 2", "look");
                if (WinFight().Contains("提升英雄体质")) Do("wait 1", "click 提升英雄体质", "wait 2");
                map = Do("click 启程", "wait 1", "look");
            }
            return map;
        }

        /// <summary>Ends the turn and waits until it is the player's turn again with the hand drawn, or the fight is over.</summary>
        public string EndTurn()
        {
            Do("click 结束回合");
            for (int i = 0; i < 30; i++)
            {
                var screen = Do("wait 1", "look");
                if (screen.Contains("\"结束回合\"") && screen.Contains("-- ShouPaiQu --") || screen.Contains("\"启程\"") || screen.Contains("-- GameOverPanel --")) return screen;
            }
            return Look();
        }

        /// <summary>Plays the fight as a player: each turn the summons in hand go above the battlefield, the
        /// attacks at the first enemy and the shields on the front unit while there is energy, then the turn
        /// ends; returns the reward dialog.</summary>
        public string WinFight()
        {
            for (int turn = 0; turn < 40; turn++)
            {
                var screen = Look();
                for (int card = 0; card < 10 && !screen.Contains("\"启程\""); card++)
                {
                    var hand = Section(screen, "ShouPaiQu");
                    var summon = Regex.Match(hand, @"\[(\d+)\] <cards/dagongzai>");
                    var attack = Regex.Match(hand, @"\[(\d+)\] <cards/(Changguidaji|Guao)>");
                    var shield = Regex.Match(hand, @"\[(\d+)\] <cards/Wuzhuang>");
                    var enemy = Regex.Match(screen, @"\[(\d+)\] enemy ");
                    var ours = Regex.Match(screen, @"\[(\d+)\] ours ");
                    if (summon.Success) screen = Do("drag " + summon.Groups[1].Value + " 960,700", "wait 1.5", "look");
                    else if (Energy(screen) < 1 || !enemy.Success) break;
                    else if (attack.Success) screen = Do("drag " + attack.Groups[1].Value + " " + enemy.Groups[1].Value, "wait 1.5", "look");
                    else if (shield.Success) screen = Do("drag " + shield.Groups[1].Value + " " + ours.Groups[1].Value, "wait 1.5", "look");
                    else break;
                }
                if (screen.Contains("\"启程\"")) return screen;
                Assert.DoesNotContain("-- GameOverPanel --", screen);
                if (EndTurn().Contains("\"启程\"")) return Look();
            }
            Assert.Fail("the fight was not won:\n" + Look());
            return null;
        }

        /// <summary>Ends turn after turn without playing a card until the hero falls; returns the game-over screen.</summary>
        public string Lose()
        {
            string screen = "";
            for (int turn = 0; turn < 20 && !screen.Contains("-- GameOverPanel --"); turn++) screen = EndTurn();
            return screen;
        }

        /// <summary>One panel of a screen: its header and its lines.</summary>
        public static string Section(string screen, string panel) => Regex.Match(screen, "-- " + panel + " --\n((?:  [^\n]*\n)*)").Value;

        public static int Energy(string screen) => int.Parse(Regex.Match(screen, "\"能量\"\n  \"(-?\\d+)\"").Groups[1].Value);

        public static int Count(string screen, string word) => Regex.Matches(screen, Regex.Escape(word)).Count;

        public void NoErrors() => Assert.Equal("", errors.ToString());
    }
}
