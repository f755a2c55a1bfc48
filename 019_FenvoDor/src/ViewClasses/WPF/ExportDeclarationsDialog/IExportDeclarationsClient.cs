/*
 * Dual COM interfaces for showing the export declarations dialog and for receiving its close and
 * export callbacks; the two parameterless delegates match the callback method signatures.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog
{
  /// <summary>
  /// Defines an interfaces for clients (such as STxStudio) which can use the export declarations dialog.
  /// </summary>
  [Guid("333C1C88-F318-4372-96AD-7B63625C772B")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface IExportDeclarationsClient
  {
    void InitExportDeclarationsClient(IntPtr unknown);
    void EndExportDeclarationsClient();

    /// <summary>
    /// Shows the dialog against a parent window handle at the given x and y position.
    /// </summary>
    void ShowExportDeclarationsDialog(IntPtr parentHWND, int xPos, int yPos);

    /// <summary>
    /// Keyed string parameters can be read back by key and cleared all together.
    /// </summary>
    void AddStringParameter(string strKey, string strValue);
    string GetStringParameter(string strKey);
    void ClearParameters();
  }

  [Guid("3C664CDF-431C-477A-BF12-2B4A151B5263")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface IExportDeclarationsClientCallback
  {
    void OnClose();
    void OnExport();
  }

  public delegate void OnCloseDelegate();

  public delegate void OnExportDelegate();
}
