/*
 * Program editor settings: data dump reset flags for create and download, dialog support, auto-add
 * mode, tab size and spaces, and navigation displays.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IProgramOptions
    {
        bool DataDumpResetCreateFlag { get; set; }
        bool DataDumpResetDownloadFlag { get; set; }
        bool ProgramEditorDialogSupport { get; set; }
        int ProgramEditorAutoAddWhat { get; set; }
        int ProgramEditorTabSize { get; set; }
        bool ProgramEditorInsertSpaces { get; set; }
        bool ShowNaviBoxes { get; set; }
        bool ShowCodeNavigation { get; set; }
    }
}
