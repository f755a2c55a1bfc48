/*
 * Carries a snapshot of search settings: the pattern plus the case, regex, whole-word and
 * in-selection flags.
 */
namespace Solnolia.Controls.AvalonEdit.Views
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Search option event arguments.
    /// </summary>
    public class SearchOptionsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Private setters mean only the constructor assigns these values, so they stay fixed after
        /// construction.
        /// </summary>
        public string SearchPattern { get; private set; }

        public bool MatchCase { get; private set; }

        public bool UseRegex { get; private set; }

        public bool WholeWords { get; private set; }

        public bool SearchInSelection { get; private set; }

        /// <summary>
        /// No argument is checked, so a null pattern is stored as null.
        /// </summary>
        public SearchOptionsChangedEventArgs(string searchPattern, bool matchCase, bool useRegex, bool wholeWords, bool searchInSelection)
        {
            SearchPattern = searchPattern;
            MatchCase = matchCase;
            UseRegex = useRegex;
            WholeWords = wholeWords;
            SearchInSelection = searchInSelection;
        }
    }
}
