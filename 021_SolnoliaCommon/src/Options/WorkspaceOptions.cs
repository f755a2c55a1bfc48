/*
 * Workspace preferences, each read or written one value at a time through RegistryHelper. Most of
 * them live under WSWorkspace. MdiTabsPosition instead uses the General key and maps the stored
 * "1" or "0" to the words bottom or top. WorkspaceDefaultDirectory works out its fallback from the
 * user's documents folder on each read, and LayoutReset is a write-only trigger.
 */
using System;
using System.IO;
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class WorkspaceOptions : IWorkspaceOptions
    {
        #region Project Workspace
        public bool ReloadDocumentsWorkspaceOpening
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                "ReloadWorkspaceDocuments", true);
            set => RegistryHelper.SetValue("WSWorkspace", "ReloadWorkspaceDocuments", value);
        }

        /// <summary>
        /// Stored as ReloadLastProject, not under the property's own name.
        /// </summary>
        public bool ReloadLastWorkspace
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                "ReloadLastProject", false);
            set => RegistryHelper.SetValue("WSWorkspace", "ReloadLastProject", value);
        }

        public bool CloseDialogAfterControllerTransfer
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                "CloseTransferDlg", false);
            set => RegistryHelper.SetValue("WSWorkspace", "CloseTransferDlg", value);
        }

        public bool ScrollableMdiTabs
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                "ScrollableMDITabs", false);
            set => RegistryHelper.SetValue("WSWorkspace", "ScrollableMDITabs", value);
        }

        public string MdiTabsPosition
        {
            // Any stored value other than "1", including "0" or unexpected text, reads as top; the
            // returned object is turned into a string before the comparison.
            get => RegistryHelper.GetValue("General", "MDITabsLocation", "1").ToString() == "1" ? "bottom" : "top";
            // Anything other than exactly "bottom" is stored as "0", so a misspelt or differently
            // cased value ends up as top.
            set => RegistryHelper.SetValue("General", "MDITabsLocation",
                value == "bottom" ? "1" : "0");
        }

        public bool CtrlTabToReachNaviBoxes
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                "UseCtrlTabInProgramEditor", true);
            set => RegistryHelper.SetValue("WSWorkspace", "UseCtrlTabInProgramEditor", value);
        }
        #endregion Project Workspace

        #region Main Directories

        public string WorkspaceDefaultDirectory
        {
            get
            {
                // SpecialFolder.Personal is the user's documents folder. The fallback is that
                // folder plus a fixed subfolder and is returned only when no WorkspaceDir is
                // stored.
                var defaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                defaultFolder = Path.Combine(defaultFolder, "My JetSymProjects");
                return RegistryHelper.GetTypedValue<string>("WSWorkspace",
                    "WorkspaceDir", defaultFolder);
            }
            set => RegistryHelper.SetValue("WSWorkspace", "WorkspaceDir", value);
        }

        #endregion Main Directories

        #region Main

        public bool LayoutReset
        {
            set
            {
                // As with FormatReset, only true writes the marker, here under CmdResetLayout;
                // false does nothing.
                if (value)
                {
                    RegistryHelper.SetValue("CmdResetLayout", "dummy", true);
                }
            }
        }        

        public bool AskToCopyFile
        {
            get => RegistryHelper.GetTypedValue<bool>("WSWorkspace",
                    "AskToCopyFile", false);
            set => RegistryHelper.SetValue("WSWorkspace", "AskToCopyFile", value);
        }
        #endregion Main
    }
}
