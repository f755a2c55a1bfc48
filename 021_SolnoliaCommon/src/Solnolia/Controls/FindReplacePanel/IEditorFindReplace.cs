/*
 * Extends IFindReplace with next and previous search for a given text and a settable selected
 * text.
 */
using Solnolia.Common.FindReplace;

namespace Solnolia.Controls.FindReplacePanel
{
    public interface IEditorFindReplace : IFindReplace
    {
        void FindNext(string what);
        void FindPrevious(string what);

        string SelectedText { get; set; }
    }
}
