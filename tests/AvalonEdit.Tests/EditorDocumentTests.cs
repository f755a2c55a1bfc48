/*
 * Both tests build a TextDocument, run searches from MySearchStrategyFactory over its whole text,
 * then attach a Breakpoint and edit the text to see where its Location ends up.
 */
using System.Linq;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Search;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Xunit;

namespace AvalonEdit.Tests
{
    /// <summary>
    /// The source editor's search and breakpoints on its document, as AvalonEditViewModel runs them
    /// (its view does not load under Mono, which has no WPF).
    /// </summary>
    public class EditorDocumentTests
    {
        private const string Source = "var\r\n  nSpeed : int;\r\nend_var;\r\ntask Main autorun\r\n  NSPEED := nSpeed + 1;\r\nend_task;\r\n";

        [Fact]
        public void Finds_every_occurrence_and_breakpoints_keep_to_their_code_when_lines_are_inserted_above()
        {
            var document = new TextDocument(Source);

            var found = MySearchStrategyFactory.Create("nspeed", true, false, SearchMode.Normal).FindAll(document, 0, document.TextLength).ToList();
            Assert.Equal(new[] { 2, 5, 5 }, found.Select(r => document.GetLineByOffset(r.Offset).LineNumber));
            Assert.Single(MySearchStrategyFactory.Create("NSPEED", false, false, SearchMode.Normal).FindAll(document, 0, document.TextLength));

            var breakpoint = new Breakpoint { Location = new TextLocation(5, 1), UniqueID = 7, Document = document };
            document.Insert(0, "#include \"belt.stxp\"\r\n");
            Assert.Equal(6, breakpoint.Location.Line);
        }

        [Fact]
        public void Normal_search_takes_the_pattern_literally_a_bad_regex_is_refused_and_a_deleted_line_drops_its_breakpoint()
        {
            var document = new TextDocument("a.b axb\r\nx := 1;\r\ny := 2;\r\n");

            // In Normal mode the dot is a literal character, so only "a.b" matches; in RegEx mode
            // it matches any character and also finds "axb".
            Assert.Single(MySearchStrategyFactory.Create("a.b", false, false, SearchMode.Normal).FindAll(document, 0, document.TextLength));
            Assert.Equal(2, MySearchStrategyFactory.Create("a.b", false, false, SearchMode.RegEx).FindAll(document, 0, document.TextLength).Count());
            Assert.Throws<SearchPatternException>(() => MySearchStrategyFactory.Create("(", false, false, SearchMode.RegEx));

            var breakpoint = new Breakpoint { Location = new TextLocation(2, 1), Document = document };
            var line = document.GetLineByNumber(2);
            document.Remove(line.Offset - 2, line.Length + 2);
            Assert.Equal(TextLocation.Empty, breakpoint.Location);
        }
    }
}
