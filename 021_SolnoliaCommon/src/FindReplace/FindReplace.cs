/*
 * Contracts for text search: find-all and replace-all with case, whole-word and regex switches,
 * and a result carrying the match position.
 */
using Solnolia.Controls.FindReplacePanel;

namespace Solnolia.Common.FindReplace
{
    public interface IFindReplace
    {
        void FindAll(string what, bool matchCase, bool wholeWords, bool useRegEx);
        void ReplaceAll(string what, string byThis, bool matchCase, bool wholeWords, bool useRegEx);
    }

    public interface IFindResult
    {
        IPosition Position { get; }
    }
}
