/*
 * Program-editor and data-dump preferences stored under SympasOptions, each property a direct read
 * or write through RegistryHelper with its default. Several property names differ from the names
 * they are stored under. Changing a stored name would leave earlier saved values unread, and the
 * default would be returned instead.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class ProgramOptions : IProgramOptions
    {
        #region Project Sympas
        /// <summary>
        /// Stored as ResetCreateDAFileFlag; it reads true until something else is written.
        /// </summary>
        public bool DataDumpResetCreateFlag
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "ResetCreateDAFileFlag", true);
            set => RegistryHelper.SetValue("SympasOptions", "ResetCreateDAFileFlag", value);
        }
        public bool DataDumpResetDownloadFlag
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "ResetDownloadDAFileFlag", true);
            set => RegistryHelper.SetValue("SympasOptions", "ResetDownloadDAFileFlag", value);
        }

        public bool ProgramEditorDialogSupport
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "DialogSupport", true);
            set => RegistryHelper.SetValue("SympasOptions", "DialogSupport", value);
        }

        /// <summary>
        /// Read as a plain int with default 0. No range is enforced here, so any integer is stored
        /// and returned as given.
        /// </summary>
        public int ProgramEditorAutoAddWhat
        {
            get => RegistryHelper.GetTypedValue<int>("SympasOptions",
                "AutoAdd", 0);
            set => RegistryHelper.SetValue("SympasOptions", "AutoAdd", value);
        }

        /// <summary>
        /// Defaults to 4. The value is not validated, so zero or a negative number is returned
        /// exactly as stored.
        /// </summary>
        public int ProgramEditorTabSize
        {
            get => RegistryHelper.GetTypedValue<int>("SympasOptions",
                "TabSize", 4);
            set => RegistryHelper.SetValue("SympasOptions", "TabSize", value);
        }
        public bool ProgramEditorInsertSpaces
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "InsertSpaces", false);
            set => RegistryHelper.SetValue("SympasOptions", "InsertSpaces", value);
        }

        public bool ShowNaviBoxes
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "ShowNaviBoxes", true);
            set => RegistryHelper.SetValue("SympasOptions", "ShowNaviBoxes", value);
        }
        public bool ShowCodeNavigation
        {
            get => RegistryHelper.GetTypedValue<bool>("SympasOptions",
                "ShowCodeNavigation", true);
            set => RegistryHelper.SetValue("SympasOptions", "ShowCodeNavigation", value);
        }
        #endregion
    }
}
