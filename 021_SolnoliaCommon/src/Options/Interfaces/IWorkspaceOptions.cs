/*
 * Workspace settings for reloading, MDI tab layout, dialog closing, navigation and copy prompts.
 * LayoutReset has only a setter and cannot be read back.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IWorkspaceOptions
    {
        bool ReloadDocumentsWorkspaceOpening { get; set; }
        bool ReloadLastWorkspace { get; set; }
        bool CloseDialogAfterControllerTransfer { get; set; }
        bool ScrollableMdiTabs { get; set; }
        string MdiTabsPosition { get; set; }
        bool CtrlTabToReachNaviBoxes { get; set; }
        string WorkspaceDefaultDirectory { get; set; }
        bool LayoutReset { set; }
        bool AskToCopyFile { get; set; }
    }
}
