using Solnolia.Common.Workspace;
using System.Collections.Generic;
using System.Windows;

namespace Solnolia.JetLiveView.Interfaces;

/// <summary>
/// Interface to live view component, to change contents of editor- and data window
/// </summary>
public interface IJetLiveView
{
    /// <summary>
    /// Loads live view component.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <returns></returns>
    bool Load(string filename);

    /// <summary>
    /// Saves the specified filename.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <returns></returns>
    bool Save(string filename);

    /// <summary>
    /// Gets the name of the document.
    /// </summary>
    /// <value>
    /// The name of the document.
    /// </value>
    string DocName { get; }

    /// <summary>
    /// Sets the project configuration.
    /// </summary>
    /// <param name="projectConfig">The project configuration.</param>
    void SetProjectConfig(ProjectConfig projectConfig);

    /// <summary>
    /// Sets the interface parameters.
    /// </summary>
    /// <param name="interfaceParam">The interface parameter.</param>
    void SetInterfaceParam(Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet interfaceParam);

    /// <summary>
    /// The parent handle is a native window that the view is placed into. standAlone defaults to
    /// false when the view is hosted.
    /// </summary>
    void Show(System.IntPtr parent, Size mininumSize, bool standAlone = false);

    /// <summary>
    /// Passing false takes the view offline through the same call.
    /// </summary>
    void GoOnline(bool online = true);

    void Cut();

    void Copy();

    void Paste();

    void SelectAll();

    void GotoRow(int line);

    int LineCountActual { get; set; }

    void CommentOutLines(bool commentOut = true);

    /// <summary>
    /// Takes the same flag as CommentOutLines, so either method can comment or uncomment depending
    /// on the argument.
    /// </summary>
    void UncommentLines(bool commentOut = true);

    void ShowFind();

    /// <summary>
    /// Returns one string per result line; the host receives these as an array through
    /// ILiveViewClient.
    /// </summary>
    List<string> FindAll(string what, bool matchCase, bool wholeWords, bool useRegEx);

    List<string> ReplaceAll(string what, string by, bool matchCase, bool wholeWords, bool useRegEx);

    List<string> GetNames();

    void SetNames(List<string> names);    
}
