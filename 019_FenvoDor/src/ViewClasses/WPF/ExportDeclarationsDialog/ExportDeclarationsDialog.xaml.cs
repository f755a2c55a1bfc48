/*
 * Hosts the export declarations view in a resizable window and passes the user's choice to the
 * client that created it. The Close button remembers Close and closes the form, so NotifyClient
 * then reports it. The Export button calls the client's export directly and leaves the window
 * open.
 */
namespace FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog
{
  using System.Windows;
  using Solnolia.Common;
  using Solnolia.Controls;

  /// <summary>
  /// Interaction logic for ExportDeclarationsDialog.xaml
  /// </summary>
  public partial class ExportDeclarationsDialog : WpfUserControl
  {
    #region public

    public enum ClickResult
    {
      Close,
      Export
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="exportDeclarationsClient">ExportDeclarationsClient</param>
    public ExportDeclarationsDialog(ExportDeclarationsClient exportDeclarationsClient)
    {
      InitializeComponent();

      _exportDeclarationsClient = exportDeclarationsClient;

      // Base size in device-independent units, scaled by the applied DPI factor; with a factor of
      // 1.5 the window starts at 750 by 450.
      Size startSize = new Size(500, 300);

      double dpiFactor = RegistryHelper.GetAppliedDpiFactor();
      startSize.Width = startSize.Width * dpiFactor;
      startSize.Height = startSize.Height * dpiFactor;

      SetInitialSize(startSize);

      RememberLastSize = true;
      Resizeable = true;
      DoubleClickMaximizeEnabled = false;
    }

    #endregion

    #region protected

    protected override string WindowTitle
    {
      get
      {
        return Properties.Resources.ExportDeclarationsTitle;
      }
    }

    #endregion

    #region private handlers

    private void OnCloseClick(object sender, RoutedEventArgs e)
    {
      _clickResultRemembered = ClickResult.Close;
      CloseForm();
    }

    private void OnExportClick(object sender, RoutedEventArgs e)
    {
      _exportDeclarationsClient.OnExport();
    }
    #endregion

    #region private overrides

    /// <summary>
    /// Forwards the remembered click to the client; without a client it does nothing.
    /// </summary>
    protected override void NotifyClient()
    {
      if (_exportDeclarationsClient == null)
      {
        return;
      }

      switch (_clickResultRemembered)
      {
        case ClickResult.Close:
          _exportDeclarationsClient.OnClose();
          break;

        case ClickResult.Export:
          _exportDeclarationsClient.OnExport();
          break;

        default:
          break;
      }
    }
    #endregion

    #region private
    private readonly ExportDeclarationsClient _exportDeclarationsClient;
    /// <summary>
    /// Starts as Close, the enum's first member, until a handler assigns another value.
    /// </summary>
    private ClickResult _clickResultRemembered;
    #endregion
  }
}
