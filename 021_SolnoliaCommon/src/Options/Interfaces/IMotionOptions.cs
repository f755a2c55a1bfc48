/*
 * Motion settings: reopening the last page, keeping offline parameters, display size as a string,
 * tooltips, error log and automatic FTP connect.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IMotionOptions
    {
        bool LoadLastPage { get; set; }
        bool KeepLastOfflineParameters { get; set; }
        string DisplaySize { get; set; }
        bool ShowRegisterTooltip { get; set; }
        bool ShowErrorLog { get; set; }
        bool AutoFtpConnect { get; set; }
    }
}
