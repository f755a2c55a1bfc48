/*
 * Holds the editor preferences as registry-backed properties under the Editor key; each get
 * returns the stored value or its hard-coded default, and each set writes the value at once
 * without checks. Several registry value names differ from the property names, e.g.
 * AskBeforeSavingFiles uses PromptBeforeRunning and LineNumbers uses DisplayLineNumbersEx. The
 * strings, not the property names, decide which stored settings are found, so changing one makes
 * saved choices fall back to the default.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    internal class EditorOptions : IEditorOptions
    {
        public bool AskBeforeSavingFiles
        {
            get { return RegistryHelper.GetTypedValue("Editor", "PromptBeforeRunning", false); }
            set { RegistryHelper.SetValue("Editor", "PromptBeforeRunning", value); }
        }

        public bool ReloadExternallyChangedFiles
        {
            // When no value is stored, externally changed files are not reloaded.
            get { return RegistryHelper.GetTypedValue("Editor", "AutomaticReload", false); }
            set { RegistryHelper.SetValue("Editor", "AutomaticReload", value); }
        }

        public bool ShowSymbolsInWorkbookMode
        {
            get { return RegistryHelper.GetTypedValue("Editor", "WorkbookShowIcons", true); }
            set { RegistryHelper.SetValue("Editor", "WorkbookShowIcons", value); }
        }

        public bool LineNumbers
        {
            get { return RegistryHelper.GetTypedValue("Editor", "DisplayLineNumbersEx", false); }
            set { RegistryHelper.SetValue("Editor", "DisplayLineNumbersEx", value); }
        }

        public bool Tooltips
        {
            get { return RegistryHelper.GetTypedValue("Editor", "Tooltips", true); }
            set { RegistryHelper.SetValue("Editor", "Tooltips", value); }
        }

        public bool DisplayOnlineValues
        {
            // Online values, like tooltips, are shown when no value is stored.
            get { return RegistryHelper.GetTypedValue("Editor", "ShowOnlineValues", true); }
            set { RegistryHelper.SetValue("Editor", "ShowOnlineValues", value); }
        }

        public bool AutomaticIntellisenseUpdate
        {
            get { return RegistryHelper.GetTypedValue("Editor", "AutomaticIntellisenseUpdate", true); }
            set { RegistryHelper.SetValue("Editor", "AutomaticIntellisenseUpdate", value); }
        }

        public int IntellisenseCase
        {
            // An int mode with default 0; the setter does not limit the range, so any int is
            // stored as given.
            get { return RegistryHelper.GetTypedValue("Editor", "IntelliSenseLetterModeNew", 0); }
            set { RegistryHelper.SetValue("Editor", "IntelliSenseLetterModeNew", value); }
        }

        public bool IntellisenseSuggestionsOnTop
        {
            get { return RegistryHelper.GetTypedValue("Editor", "IntellisenseSuggestions", true); }
            set { RegistryHelper.SetValue("Editor", "IntellisenseSuggestions", value); }
        }

        public bool SetupContentsByDialog
        {
            // The three Setup options are independent booleans with different defaults: dialog and
            // plus/minus are on, next-value is off.
            get { return RegistryHelper.GetTypedValue("Editor", "ChangeContentWithDlg", true); }
            set { RegistryHelper.SetValue("Editor", "ChangeContentWithDlg", value); }
        }

        public bool SetupChangeToNextValue
        {
            get { return RegistryHelper.GetTypedValue("Editor", "SetupChangeToNextValue", false); }
            set { RegistryHelper.SetValue("Editor", "SetupChangeToNextValue", value); }
        }

        public bool SetupPlusMinusIncDec
        {
            get { return RegistryHelper.GetTypedValue("Editor", "UsePlusMinusToIncDecContent", true); }
            set { RegistryHelper.SetValue("Editor", "UsePlusMinusToIncDecContent", value); }
        }

        public int SelectionScrollSpeed
        {
            // Defaults to 5 when unset; no bounds are enforced, so 0 or negative values are stored
            // as given.
            get { return RegistryHelper.GetTypedValue("Editor", "SelectionScrollSpeed", 5); }
            set { RegistryHelper.SetValue("Editor", "SelectionScrollSpeed", value); }
        }

        public bool ColorizeIfdef
        {
            get { return RegistryHelper.GetTypedValue("Editor", "ColorizeIfdef", false); }
            set { RegistryHelper.SetValue("Editor", "ColorizeIfdef", value); }
        }

        public bool AdvancedCodeInsertions
        {
            get { return RegistryHelper.GetTypedValue("Editor", "AdvancedCodeInsertions", true); }
            set { RegistryHelper.SetValue("Editor", "AdvancedCodeInsertions", value); }
        }
    }
}
