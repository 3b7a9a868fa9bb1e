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

        public static int Count(string screen, string word) => Regex.Matches(screen, Regex.Escape(word)).Count;

        public void NoErrors() => Assert.Equal("", errors.ToString());
    }
}
