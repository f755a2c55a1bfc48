/*
 * Dual COM interface for the download configuration dialog, with init taking a raw pointer, a
 * keyed string parameter store, the download itself and an end call.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog
{
  /// <exclude/>
  [Guid("5A2FE542-75BE-4A5A-8E58-3B51C12D955E")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface IDownloadConfigurationClient
  {
    void InitDownloadConfigurationClient(IntPtr unknown);
    void EndDownloadConfigurationClient();

    /// <exclude/>
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Bool)]
    bool DownloadConfiguration(IntPtr parentHWND, UInt32 Jet32Handle, ref String strError, int xPos, int yPos, out int errorCode);

    void AddStringParameter(string strKey, string strValue);
    string GetStringParameter(string strKey);
    void ClearParameters();
  }
}
