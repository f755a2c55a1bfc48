using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Workspace;
using Solnolia.JetLiveView.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;


namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Interface encapsulates business logic of this view
/// </summary>
public interface ILiveViewModel : IJetLiveView, INotifyPropertyChanged
{
    /// <summary>
    /// Gets or sets the LiveView Settings.
    /// </summary>
    /// <value>
    /// The live view settings.
    /// </value>
    Settings Settings { get; set; }

    /// <summary>
    /// Gets or sets the LiveView watches. These are all the watches to be shown inside the editor window. 
    /// </summary>
    /// <value>
    /// The LiveView watches.
    /// </value>
    Watches Watches { get; set; }

    /// <summary>
    /// Gets or sets the LiveView columns. These are all the columns to be shown inside the data window. 
    /// </summary>
    /// <value>
    /// The live view columns.
    /// </value>
    Columns Columns { get; set; }

    /// <summary>
    /// Gets or sets the names of the favorite watches.
    /// </summary>
    /// <value>
    /// The favorite watch names.
    /// </value>
    HashSet<string> FavoriteWatchNames { get; set; }

    /// <summary>
    /// Gets or sets the comments of the watches. 
    /// </summary>
    /// <value>
    /// The watch comments.
    /// </value>
    Dictionary<string, string> WatchComments { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is filter mode for favorite watches is active. 
    /// </summary>
    /// <value>
    /// <c>true</c> if filter: favorite; otherwise, <c>false</c>.
    /// </value>
    bool IsFavoriteFilterActive { get; set; }

    /// <summary>
    /// Gets the cyclic updater.
    /// </summary>
    /// <value>
    /// The cyclic updater.
    /// </value>
    IJet32CyclicUpdate CyclicUpdater { get; }

    /// <summary>
    /// Gets the Jet32 PLC connection.
    /// </summary>
    /// <value>
    /// The connection.
    /// </value>
    IJet32Connection Connection { get; }

    /// <summary>
    /// Gets the Variable address resolver.
    /// </summary>
    /// <value>
    /// The resolver.
    /// </value>
    object Resolver { get; }

    /// <summary>
    /// Gets a value indicating whether checksums are different,
    /// determined by ChangeId stored in source and prepared changeId in controller.
    /// </summary>
    /// <value>
    ///   <c>true</c> if checksums are different; otherwise, <c>false</c>.
    /// </value>
    bool AreChecksumsDifferent { get; }

    /// <summary>
    /// Gets the checksum message containing current and source checksum.
    /// </summary>
    /// <value>
    /// The checksum message.
    /// </value>
    string ChecksumMessage { get; }

    /// <summary>
    /// Gets or sets the height.
    /// </summary>
    /// <value>
    /// The height.
    /// </value>
    int Height { get; set; }

    /// <summary>
    /// Gets or sets the width.
    /// </summary>
    /// <value>
    /// The width.
    /// </value>
    int Width { get; set; }

    /// <summary>
    /// Gets the project configuration.
    /// </summary>
    /// <value>
    /// The project configuration.
    /// </value>
    ProjectConfig ProjectConfig { get; }

    /// <summary>
    /// Gets the list of available structured data types to force a corresponding symbol type when resolving address of a watch.
    /// </summary>
    /// <value>
    /// The list of strings containing the names of the available structured data types.
    /// </value>
    List<string> ForceTypes { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this LiveView is online. Used for displaying certain formats on the screen. 
    /// </summary>
    /// <value>
    ///   <c>true</c> if view is online; otherwise, <c>false</c>.
    /// </value>
    bool Online { get; set; }

    /// <summary>
    /// Gets or sets the row to goto. This is the row inside the editor wich should be visible. 
    /// </summary>
    /// <value>
    /// The row to goto.
    /// </value>
    int RowToGoto { get; set; }

    #region Find/Replace

    /// <summary>
    /// Gets the find expression to search for inside the live view. 
    /// </summary>
    /// <value>
    /// The find expression.
    /// </value>
    string FindExpression { get; }

    /// <summary>
    /// Gets the text to replace the found results by. 
    /// </summary>
    /// <value>
    /// The replace by.
    /// </value>
    string ReplaceBy { get; }

    /// <summary>
    /// Gets or sets the word at cursor position. 
    /// </summary>
    /// <value>
    /// The word at cursor position.
    /// </value>
    string WordAtCursorPos { get; set; }

    /// <summary>
    /// Gets a value indicating whether search is case sensitive. 
    /// </summary>
    /// <value>
    ///   <c>true</c> if [match case]; otherwise, <c>false</c>.
    /// </value>
    bool MatchCase { get; }

    /// <summary>
    /// Gets a value indicating whether search is for whole words. 
    /// If set, the search term must be searched as a whole, not only a part of a word.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [whole words]; otherwise, <c>false</c>.
    /// </value>
    bool WholeWords { get; }

    /// <summary>
    /// Gets a value indicating whether search pattern is a regular expression. 
    /// If seto, the search term must be a valid regular expression.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [use reg ex]; otherwise, <c>false</c>.
    /// </value>
    bool UseRegEx { get; }

    /// <summary>
    /// Gets the find replace results. 
    /// </summary>
    /// <value>
    /// The find replace results.
    /// </value>
    List<string> FindReplaceResults { get; }
    #endregion

    #region Rename
    /// <summary>
    /// Gets the old identifier for renaming.
    /// </summary>
    /// <value>
    /// The old identifier.
    /// </value>
    string RenameOldIdentifier { get; }

    /// <summary>
    /// Gets the new identifier for renaming. 
    /// </summary>
    /// <value>
    /// The rename new identifier.
    /// </value>
    string RenameNewIdentifier { get; }

    /// <summary>
    /// Gets a value indicating whether to find references by identifier. 
    /// </summary>
    /// <value>
    ///   <c>true</c> if [find reference]; otherwise, <c>false</c>.
    /// </value>
    bool FindRef { get; }

    /// <summary>
    /// Gets a value indicating whether to just check if contained in jlv file and can be renamed. 
    /// </summary>
    /// <value>
    ///   <c>true</c> if [just check write protection]; otherwise, <c>false</c>.
    /// </value>
    bool JustCheckWriteProtection { get; }

    /// <summary>
    /// Gets the rename identifier results. 
    /// </summary>
    /// <value>
    /// The rename identifier results.
    /// </value>
    List<string> RenameIdentifierResults { get; }
    #endregion

    /// <summary>
    /// Gets the Version of currently connected control as an integer like 346 for firmware version 3.46
    /// </summary>
    /// <value>
    /// The controller version.
    /// </value>
    int ControllerVersion { get; }

    /// <summary>
    /// Gets the Version of currently connected control as a string like "3.46" for firmware version 3.46
    /// </summary>
    /// <value>
    /// The controller version string.
    /// </value>
    string ControllerVersionStr { get; }

    /// <summary>
    /// Gets the display name of currently connected controller.
    /// </summary>
    /// <value>
    /// The controller display name.
    /// </value>
    string ControllerDisplayName { get; }

    /// <summary>
    /// Gets the PLC address of currently connected controller.
    /// </summary>
    /// <value>
    /// The controller's PLC address.
    /// </value>
    string ControllerAddress { get; }

    /// <summary>
    /// Tries to rename an identifier in the live view.
    /// </summary>
    /// <param name="varName">Name of the variable.</param>
    /// <param name="ident">The old identifier.</param>
    /// <param name="newIdent">The new identifier.</param>
    /// <param name="findRef">if set to <c>true</c> [find reference].</param>
    /// <param name="justCheckWriteProtection">if set to <c>true</c> can just check write protection.</param>
    /// <param name="colRename">The col rename.</param>
    /// <param name="renamedIdent">The renamed identifier.</param>
    /// <returns><c>true</c> when successful</returns>
    bool TryRenameIdentifier(string varName, string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out int colRename, out string renamedIdent);

    void SetModified(bool modified = true);
    void OpenDocumentGotoLine(string fileName, int goToDefinitionLine, string goToDefinitionToken);
    void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
    void CloseMFCPopupMenu();
    /// <summary>
    /// Takes a TaskValue, whereas the COM callback takes separate task, module, block and address
    /// arguments.
    /// </summary>
    int GetCurrentTaskLine(TaskValue taskValue, ref string taskFileName);
    void RestartTask(int taskId);
    void BreakTask(int taskId);
    void ContinueTask(int taskId);
    void TryOpenFile(string filename);

    // Members of the model whose names the view model handles as notifications
    JetConnectionState ConnectionState { get; }
    bool RefreshUpdateItems { set; }
    bool RefreshPointers { set; }
    void RefreshResolving();
    void CheckCheckSums(long dataChecksum, long codeChecksum);
    void Close();
    void InsertIdentifier();
    void ParameterInfo();
    void CompleteWord();
    void Undo();
    void Redo();
    List<string> RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection);
    string SelectWordAtCursorPos();
}
