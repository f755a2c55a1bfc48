/*
 * Editor behavior settings as flags and integers. They cover saving, reloading changed files,
 * display aids, online values, IntelliSense, setup value editing, scrolling and code insertion.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IEditorOptions
    {
        bool AskBeforeSavingFiles { get; set; }
        bool ReloadExternallyChangedFiles { get; set; }
        bool ShowSymbolsInWorkbookMode { get; set; }
        bool LineNumbers { get; set; }
        bool Tooltips { get; set; }
        bool DisplayOnlineValues { get; set; }
        bool AutomaticIntellisenseUpdate { get; set; }
        /// <summary>
        /// IntellisenseCase and SelectionScrollSpeed are plain ints with no range set by the type.
        /// </summary>
        int IntellisenseCase { get; set; }
        bool IntellisenseSuggestionsOnTop { get; set; }
        bool SetupContentsByDialog { get; set; }
        bool SetupChangeToNextValue { get; set; }
        bool SetupPlusMinusIncDec { get; set; }
        int SelectionScrollSpeed { get; set; }
        bool ColorizeIfdef { get; set; }
        bool AdvancedCodeInsertions { get; set; }
    }
}
