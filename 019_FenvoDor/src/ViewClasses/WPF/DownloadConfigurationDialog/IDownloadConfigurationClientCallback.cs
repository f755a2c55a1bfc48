/*
 * Dual COM callback through which a download configuration client can add output messages with a
 * numeric type, or clear the output.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog
{
  /// <exclude/>
  [Guid("CA7ABC9C-32D9-4B1A-9CC8-B724F312B881")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComVisible(true)]
  public interface IDownloadConfigurationClientCallback
  {
    void AddOutputMessage(string message, int messageType);
    void ClearOutput();
  }
}
