/*
 * Builds small STX texts in a TextDocument and checks two things: the foldings that
 * FoldingStrategy creates when given the BeginEndBlocks keyword set, and how
 * StandardIndentationStrategy rewrites single lines. Fold is the shared helper that runs a fresh
 * folding pass on each document.
 */
using System.Linq;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using Solnolia.Controls.AvalonEdit.Models.STXLanguage;
using Solnolia.Controls.AvalonEdit.Views;
using Xunit;

namespace AvalonEdit.Tests
{
    /// <summary>The code editor's folding and auto-indentation of STX text, as AvalonEditControl runs them on its document.</summary>
    public class EditorStrategyTests
    {
        /// <summary>
        /// A new FoldingManager per call starts with no foldings, so the array holds only what this
        /// single UpdateFoldings pass created.
        /// </summary>
        private static FoldingSection[] Fold(TextDocument document)
        {
            var manager = new FoldingManager(document);
            new FoldingStrategy(BeginEndBlocks.BeginEndKeywords).UpdateFoldings(manager, document);
            return manager.AllFoldings.ToArray();
        }

        [Fact]
        public void Folds_each_multi_line_block_from_the_end_of_its_first_line_to_its_end_keyword()
        {
            var document = new TextDocument("function F\r\n  if a then\r\n    b := 1;\r\n  end_if;\r\nend_function\r\n");

            var folds = Fold(document);

            Assert.Equal(2, folds.Length);
            // Sorted by start: the function, then the nested if; each starts where its first line ends.
            Assert.Equal(document.GetLineByNumber(1).EndOffset, folds[0].StartOffset);
            Assert.Equal(document.GetLineByNumber(5).EndOffset, folds[0].EndOffset);
            Assert.Equal(document.GetLineByNumber(2).EndOffset, folds[1].StartOffset);
            Assert.Equal(document.GetLocation(folds[1].EndOffset), new TextLocation(4, 9));
        }

        [Fact]
        public void Does_not_fold_one_line_blocks_comments_or_quoted_keywords()
        {
            var document = new TextDocument(
                "if a then b := 1; end_if;\n// while\n(* for\n*) s := 'repeat';\nwhile x do\nend_while\n");

            var folds = Fold(document);

            var fold = Assert.Single(folds);
            Assert.Equal(document.GetLineByNumber(5).EndOffset, fold.StartOffset);
            Assert.Equal(6, document.GetLineByOffset(fold.EndOffset).LineNumber);
        }

        [Fact]
        public void New_empty_line_takes_the_indentation_of_the_line_above_and_a_filled_line_is_left_alone()
        {
            var document = new TextDocument("\tif a then\r\n\r\n  x;");
            var strategy = new StandardIndentationStrategy();

            strategy.IndentLine(document, document.GetLineByNumber(2));
            strategy.IndentLine(document, document.GetLineByNumber(3));

            Assert.Equal("\tif a then\r\n\t\r\n  x;", document.Text);
            Assert.Equal(3, document.LineCount);
            Assert.Throws<System.ArgumentNullException>(() => strategy.IndentLine(document, null));
        }
    }
}
