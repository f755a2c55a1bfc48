/*
 * Dual COM interfaces for showing the set active configuration dialog and for the client's OK and
 * Cancel callbacks; the two delegates match those callback signatures.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog
{
  [Guid("A24EB180-2A11-4D2D-A095-AC2A6DDF316A")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface ISetActiveConfigurationClient
  {
    /// <summary>
    /// Init takes a raw pointer and pairs with EndSetActiveConfigurationClient.
    /// </summary>
    void InitSetActiveConfigurationClient(IntPtr unknown);
    void EndSetActiveConfigurationClient();

    /// <summary>
    /// Shows the dialog against a parent window handle at the given x and y position.
    /// </summary>
    void ShowSetActiveConfigurationDialog(IntPtr parentHWND, int xPos, int yPos);

    void AddStringParameter(string strKey, string strValue);
    string GetStringParameter(string strKey);
    void ClearParameters();
  }

  [Guid("8C3879D0-151D-4492-8448-8B93A9923C7D")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface ISetActiveConfigurationClientCallback
  {
    void OnOk();
    void OnCancel();
  }

  public delegate void OnOkDelegate();
  public delegate void OnCancelDelegate();
}
