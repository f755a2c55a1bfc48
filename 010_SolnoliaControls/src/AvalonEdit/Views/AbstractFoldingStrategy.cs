/*
 * Base for folding strategies: a subclass builds the fold list and the first error offset from a
 * document, and UpdateFoldings passes both to an AvalonEdit FoldingManager in one call.
 */
using System.Collections.Generic;

using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// Abstract fold strategy implementation class.
    /// </summary>
    public abstract class AbstractFoldingStrategy
    {
        public abstract IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset);
        public void UpdateFoldings(FoldingManager manager, TextDocument document)
        {
            int firstErrorOffset = -1;
            IEnumerable<NewFolding> newFoldings = CreateNewFoldings(document, out firstErrorOffset);
            // The offset stays -1 unless the subclass's out parameter sets another value.
            manager.UpdateFoldings(newFoldings, firstErrorOffset);
        }
    }
}
