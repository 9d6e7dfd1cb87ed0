/*
 * Checks the entries TreeParser.Parse returns for small flat and indented documents, with both LF
 * and CRLF line ends.
 */
using System.Collections;
using System.Linq;
using tortatix;
using Xunit;

namespace Obvaza.Tests
{
    public class TreeParserTests
    {
        // "key|value|depth" of one parsed entry.
        private static string Describe(object entry)
        {
            ArrayList parts = (ArrayList)entry;
            return ((StringPair)parts[0]).Value + "|" + ((StringPair)parts[1]).Value + "|" + ((IntPair)parts[2]).Number;
        }

        [Fact]
        public void FlatDocumentGivesOneEntryPerLine()
        {
            // A value keeps the space after its colon. Blank and comment-only lines give no entry,
            // a trailing # comment is cut, and a line that starts with a colon gets an empty key
            // and keeps the whole line as its value.
            string[] expected = { "a| b|0", "c|d|0", "|:x|0" };
            Assert.Equal(expected, TreeParser.Parse("a: b\n\n  # note\nc:d # e\n:x").Cast<object>().Select(Describe));
            Assert.Equal(expected, TreeParser.Parse("a: b\r\n\r\n  # note\r\nc:d # e\r\n:x").Cast<object>().Select(Describe));
        }

        [Fact]
        public void IndentedLinesAreNestedInTheEntryAbove()
        {
            ArrayList[] entries = TreeParser.Parse("tools:\n  - a\n  - b\nother: x").Cast<ArrayList>().ToArray();
            Assert.Equal(new[] { "tools||0", "other| x|0" }, entries.Select(Describe));
            // Children follow their parent's key, value and depth pairs, from index 3 on, each
            // with an empty key.
            Assert.Equal(new[] { "|a|3", "|b|3" }, entries[0].Cast<object>().Skip(3).Select(Describe));

            // Lines at the same indentation as the entry above are its siblings.
            Assert.Equal(new[] { "a| 1|2", "b| 2|2" }, TreeParser.Parse("  a: 1\n  b: 2").Cast<object>().Select(Describe));
        }
    }
}
