/*
 * Declares the dual COM interface through which the live view calls back into its native host,
 * together with a delegate for the task-line lookup.
 */
using Solnolia.Controls.AvalonEdit.Interfaces;
using System.Runtime.InteropServices;


namespace Solnolia.JetLiveView.Interfaces;

/// <summary>
/// The signature matches ILiveViewCallback.GetCurrentTaskLine, so the sink's method can be
/// subscribed directly.
/// </summary>
public delegate int GetCurrentTaskLineDelegate(int taskId, int module, int block, int address, ref string taskFileName);

[
    ComVisible(true),
    Guid("3F1AF9FF-F35C-4CB0-B65E-FD9DA6372F47"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)
]
public interface ILiveViewCallback
{
    void SetModified(bool modified = true);
    void OpenDocumentGotoLine(string fileName, int goToDefinitionLine, string goToDefinitionToken);
    void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
    void CloseMFCPopupMenu();
    int GetCurrentTaskLine(int taskId, int module, int block, int address, ref string taskFileName);
    void TryOpenFile(string fileName);
}
