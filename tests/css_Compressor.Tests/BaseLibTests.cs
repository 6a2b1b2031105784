/*
 * Checks the CSS formatter against fixed expected text and the .css file search against a
 * temporary folder. Compressed packs the hard cases into one line: a statement, a selector list, a
 * data URL with a semicolon inside parentheses, a comment, and an @media block with a quoted
 * semicolon. Horizontal and Vertical are its expected outputs in the two styles.
 */
using System;
using System.IO;
using System.Linq;
using Css.Common;
using Xunit;

namespace css_Compressor.Tests
{
    public class BaseLibTests
    {
        private static string Lines(params string[] lines)
        {
            // Ends every line, including the last, with Environment.NewLine, just as the formatter
            // ends each item it writes.
            return String.Concat(lines.Select(line => line + Environment.NewLine));
        }

        private const string Compressed = "@charset \"utf-8\";body{margin:0;padding:0}a:hover,a:focus{color:red;background:url(data:image/png;base64,AB==)}/*end*/@media screen{p{font:12px/1.5 \"A;B\"}}";

        private static readonly string Horizontal = Lines(
            "@charset \"utf-8\";",
            "body { margin:0; padding:0; }",
            "a:hover,a:focus { color:red; background:url(data:image/png;base64,AB==); }",
            "/*end*/",
            "@media screen {",
            "    p { font:12px/1.5 \"A;B\"; }",
            "}");

        private static readonly string Vertical = Lines(
            "@charset \"utf-8\";",
            "body {", "    margin:0;", "    padding:0;", "}",
            "a:hover,a:focus {", "    color:red;", "    background:url(data:image/png;base64,AB==);", "}",
            "/*end*/",
            "@media screen {", "    p {", "        font:12px/1.5 \"A;B\";", "    }", "}");

        [Fact]
        public void BothStylesSplitStatementsCommentsRulesAndBlocks()
        {
            Assert.Equal(Horizontal, BaseLib.StyleHorizontal(Compressed));
            Assert.Equal(Vertical, BaseLib.StyleVertical(Compressed));
        }

        [Fact]
        public void FormattingAgainGivesTheSameStyle()
        {
            // Each output fed back in gives the same style again, because Clean folds the newlines
            // and indents of the other style into single spaces.
            Assert.Equal(Horizontal, BaseLib.StyleHorizontal(Vertical));
            Assert.Equal(Vertical, BaseLib.StyleVertical(Horizontal));
            Assert.Equal(Horizontal, BaseLib.StyleHorizontal(Horizontal));
            Assert.Equal(Vertical, BaseLib.StyleVertical(Vertical));
        }

        [Fact]
        public void QuotesCommentsAndWhiteSpaceRules()
        {
            // Whitespace is collapsed outside strings ("a  >\n b" becomes "a > b"), while "p  q"
            // and the comment keep their double spaces. The braces inside the attribute string
            // open no block, and the last declaration gains a ;.
            Assert.Equal(Lines("a > b,c[title=\"x{ }y\"] { color : red; /* a;  b */ content:\"p  q\"; }"),
                BaseLib.StyleHorizontal("  a  >\n b,c[title=\"x{ }y\"]{\n  color : red ;/* a;  b */content:\"p  q\"\n}"));
            // Whitespace-only input yields an empty string, not a blank line.
            Assert.Equal("", BaseLib.StyleVertical(" \r\n "));
        }

        [Fact]
        public void NestedBlocksIndentEachLevel()
        {
            // @supports holds @media, which holds a rule, so each becomes an indented block. The
            // doubled ;; vanishes, and @import without a ; before the } is written as a statement
            // inside the block.
            Assert.Equal(Lines("@supports (display:grid) {", "    @media print {", "        .x {", "            a:b;", "        }", "    }", "    @import \"y\";", "}"),
                BaseLib.StyleVertical("@supports (display:grid){@media print{.x{a:b;;}}@import \"y\"}"));
        }

        [Fact]
        public void CssFilesNameTakesOnlyCssFilesOfTopFolderOrAllSubfolders()
        {
            // A fresh folder under the temp path, so files from other runs cannot match.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            foreach (string name in new[] { "a.css", "b.cssx", "c.txt", Path.Combine("sub", "d.css") })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
                File.WriteAllText(Path.Combine(dir, name), "");
            }
            Assert.Equal(new[] { "a.css" }, BaseLib.CssFilesName(dir, false).Select(f => f.Name));
            // Only the two .css files are found when subfolders are included. Names are sorted
            // because GetFiles returns them in no fixed order.
            Assert.Equal(new[] { "a.css", "d.css" }, BaseLib.CssFilesName(dir, true).Select(f => f.Name).OrderBy(n => n));
            Directory.Delete(dir, true);
        }
    }
}
