/*
 * Checks the Persian-script conversion in two ways: it runs the program's entry point on
 * redirected console streams, and it calls Convertor.ConvertToFinglish directly with single rules.
 */
using System;
using System.IO;
using Xunit;

namespace FiFa
{
    public class ConvertorTests
    {
        [Fact]
        public void ProgramWritesEachInputLineInPersianScript()
        {
            // Keep the original streams so the finally block can restore them, even when the run
            // throws.
            var input = Console.In;
            var output = Console.Out;
            var written = new StringWriter();
            try
            {
                Console.SetIn(new StringReader("salaam\n\nkhoobi\nchetori\nGhazaal\n"));
                Console.SetOut(written);
                // Main is static and takes no parameters, so both Invoke arguments are null.
                typeof(Convertor).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            // WriteLine ends lines with Environment.NewLine, so CRLF is turned into LF before
            // comparing. The empty input line stays empty.
            Assert.Equal("سَلام\n\nخوبی\nچِتُری\nغَزال\n", written.ToString().Replace("\r\n", "\n"));
        }

        /// <summary>
        /// Casing matters here: "gh" and "Gh" expect different letters. "w" expects an empty
        /// string, "q" expects itself unchanged, and empty input expects null.
        /// </summary>
        [Theory]
        [InlineData("sh", "ش")]
        [InlineData("ch", "چ")]
        [InlineData("kh", "خ")]
        [InlineData("gh", "ق")]
        [InlineData("Gh", "غ")]
        [InlineData("jh", "ژ")]
        [InlineData("aa", "ا")]
        [InlineData("ee", "ه")]
        [InlineData("oo", "و")]
        [InlineData("ei", "ئ")]
        [InlineData("w", "")]
        [InlineData("q", "q")]
        [InlineData("", null)]
        public void ConvertToFinglishAppliesItsRules(string finglish, string persian)
        {
            Assert.Equal(persian, Convertor.ConvertToFinglish(finglish));
        }
    }
}
