using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.FindReplace;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.API;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.JetLiveView.Interfaces;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.Model
{
    public class JetLiveView : ILiveViewModel, IJetLiveView, INotifyPropertyChanged
    {
        private enum TaskOperation
        {
            restartTask,
            breakTask,
            continueTask
        };
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnModelChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public void SetModified(bool modified = true)
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(new Action(() => _liveViewCallback?.SetModified(modified)));
        }
        public void OpenDocumentGotoLine(string fileName, int goToDefinitionLine, string goToDefinitionToken)
        {
            _liveViewCallback?.OpenDocumentGotoLine(fileName, goToDefinitionLine, goToDefinitionToken);
        }
        public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
        {
            _liveViewCallback?.HandleKeyDown(nKeyCode, bAlt, bShift, bControl);
        }
        public void CloseMFCPopupMenu()
        {
            _liveViewCallback?.CloseMFCPopupMenu();
        }

        public int GetCurrentTaskLine(TaskValue taskValue, ref string taskFileName)
        {
            if (_liveViewCallback != null)
                return _liveViewCallback.GetCurrentTaskLine(taskValue.TaskId, taskValue.Module, taskValue.Block, taskValue.Address, ref taskFileName);
            return -1;
        }

        bool DoTaskOperation(int nTaskNumber, TaskOperation operation)
        {
            if (_jet32Adapter == null)
                return false;

            Jet32.STXPRGHEADERDATADotNet pHeaderData = new Jet32.STXPRGHEADERDATADotNet();
            int nTask = nTaskNumber | 0x0100 << 16;
            Jet32 jet32 = new Jet32();
            if (operation == TaskOperation.breakTask || operation == TaskOperation.restartTask)
            {
                if (jet32.CheckProgramHeader(_jet32Adapter.Context.HInterface, 0, nTask, ref pHeaderData) != 0)
                {
                    if ((pHeaderData.dwFlags & 0x02) != 0)
                        if (MessageBoxResult.No == Properties.Resources.BreakRestartTaskProceedQuestion.IsQuestionAsMessageBox())
                            return false; //cancelled by user
                }
            }

            switch (operation)
            {
                case TaskOperation.restartTask:
                    return (1 == jet32.TaskRestart(_jet32Adapter.Context.HInterface, nTaskNumber));
                case TaskOperation.breakTask:
                    return (1 == jet32.TaskBreak(_jet32Adapter.Context.HInterface, nTaskNumber));
                case TaskOperation.continueTask:
                    return (1 == jet32.TaskContinue(_jet32Adapter.Context.HInterface, nTaskNumber, 0));
            }
            return false;
        }
        public void RestartTask(int taskId)
        {
            DoTaskOperation(taskId, TaskOperation.restartTask);
        }
        public void BreakTask(int taskId)
        {
            DoTaskOperation(taskId, TaskOperation.breakTask);
        }
        public void ContinueTask(int taskId)
        {
            DoTaskOperation(taskId, TaskOperation.continueTask);
        }
        public void TryOpenFile(string filename)
        {
            _liveViewCallback?.TryOpenFile(filename);

        }

        public bool IsFavoriteFilterActive
        {
            get { return _IsFavoriteFilterActive; }
            set
            {
                if (_IsFavoriteFilterActive != value)
                    SetModified();

                _IsFavoriteFilterActive = value;
                OnModelChanged("IsFavoriteFilterActive");

            }
        }
        #region properties
        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                OnModelChanged("ResizeRequest");
            }
        }
        public int Height
        {
            get => _height;
            set
            {
                _height = value;
                OnModelChanged("ResizeRequest");
            }
        }

        public bool RefreshPointers
        {
            set { OnModelChanged("RefreshPointers"); }
        }
        public void RefreshResolving()
        {
            OnModelChanged("RefreshResolving");
        }

        public bool RefreshUpdateItems
        {
            set { OnModelChanged("RefreshUpdateItems"); }
        }

        public string ChecksumMessage { get; private set; }
        public bool AreChecksumsDifferent { get; private set; }
        public void CheckCheckSums(long dataChecksum, long codeChecksum)
        {
            if (_jet32Adapter == null)
                return;

            int dataChecksumController = 0;
            Solnolia.Jet64DotNet.Jet32.Jet32ProgramCheckDataId(_jet32Adapter.Context.HInterface, -1, ref dataChecksumController);

            int codeChecksumController = 0;
            Solnolia.Jet64DotNet.Jet32.Jet32ProgramChecksum(_jet32Adapter.Context.HInterface, -1, ref codeChecksumController);

            ChecksumMessage = string.Empty;
            AreChecksumsDifferent = false;
            if (dataChecksumController != dataChecksum)
            {
                AreChecksumsDifferent = true;
                ChecksumMessage = Resources.DataUnequalToControllerData;
            }
            else if (codeChecksumController != codeChecksum)
            {
                AreChecksumsDifferent = true;
                ChecksumMessage = Resources.ProgramUnequalToControllerProgram;
            }
            OnModelChanged("CheckCheckSums");
        }
        public void RefreshMemoryMapping()
        {
            if (_jet32Adapter != null)
                if (_jet32Adapter.Context.GetMemoryMapping() != 0)
                    if (Resolver is Variables) (Resolver as Variables)._pContext = _jet32Adapter.Context;
        }
        #endregion

        #region Init
        string _docName = string.Empty;

        List<string> _findReplaceResults = new List<string>();
        List<string> _renameIdentifierResults = new List<string>();

        bool _isViewOpen = false;
        public JetLiveView(ILiveViewCallback liveViewCallback, bool modelOnly = false)
        {
            _liveViewCallback = liveViewCallback;
            _isViewOpen = !modelOnly;
            var _ = new SymbolsContainer();

            for (int i = 0; i < 50; i++)
                Watches.Add(new Watch());
        }
        public Settings Settings { get; set; } = new Settings();
        public Watches Watches { get; set; } = new Watches();
        public Columns Columns { get; set; } = new Columns();
        public HashSet<string> FavoriteWatchNames { get; set; } = new HashSet<string>();
        public Dictionary<string, string> WatchComments { get; set; } = new Dictionary<string, string>();

        private void OnConnectionStateChanged(Object sender, EventArgs e)
        {
            OnModelChanged("ConnectionState");
        }
        public bool Load(string filename)
        {
            bool success = true;
            var fileInfo = new FileInfo(filename);
            if (fileInfo.Length > 0)
            {
                this.Settings = new Settings();
                this.Watches = new Watches();
                this.Columns = new Columns();
                this.FavoriteWatchNames = new HashSet<string>();
                this.WatchComments = new Dictionary<string, string>();
                success = Load(filename, Settings, Watches, Columns, FavoriteWatchNames, WatchComments);
                _docName = fileInfo.Name;
            }
            _IsFavoriteFilterActive = false;
            OnModelChanged("DocName");
            OnModelChanged("RefreshAfterLoad");
            OnModelChanged("RestoreCurrentCell");
            return success;
        }

        public bool Save(string filename)
        {
            OnModelChanged("TransferToModelRequest");
            var fileInfo = new FileInfo(filename);
            _docName = fileInfo.Name;
            OnModelChanged("DocName");
            return Save(filename, Settings, Watches, Columns, FavoriteWatchNames, WatchComments);
        }
        public string DocName => _docName;
        public ProjectConfig ProjectConfig { get; private set; }

        public void SetProjectConfig(ProjectConfig projectConfig)
        {
            ProjectConfig = projectConfig;
            OnModelChanged("ProjectConfig");
        }

        public List<string> ForceTypes
        {
            get
            {
                List<string> forceTypes = new List<string>();
                forceTypes.Add("");
                forceTypes.Add("int");
                forceTypes.Add("float");
                forceTypes.Add("bool");
                forceTypes.Add("input");
                forceTypes.Add("output");
                forceTypes.Add("regstring");
                forceTypes.Add("task");
                return forceTypes;
            }
        }
        private void OnReconnected(object sender, EventArgs e)
        {
            RefreshMemoryMapping();
            OnModelChanged("ResolvePointers");
        }

        #endregion


        #region Transfer New Jet32Adapter
        private Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet _interfaceParam;
        private ILiveViewCallback _liveViewCallback;
        private Variables _curVariables;
        private JetConnectionState _connectionState;

        private IJet32Adapter _jet32Adapter;

        #endregion Transfer New Jet32Adapter
        public void SetInterfaceParam(Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet interfaceParam)
        {
            if (_interfaceParam.ulIPAddress == interfaceParam.ulIPAddress &&
               _interfaceParam.nControllerType == interfaceParam.nControllerType &&
               _interfaceParam.wPortAddress == interfaceParam.wPortAddress &&
               interfaceParam.connectParam.dwTimeout == _interfaceParam.connectParam.dwTimeout &&
               _interfaceParam.bUseTcpIp == interfaceParam.bUseTcpIp
               )
                return; //already set

            _interfaceParam = interfaceParam;

            _jet32Adapter =
                Jet32Adapter.Get(new JetConnectionParam.Ethernet(interfaceParam.nControllerType,
                                                                 new System.Net.IPAddress(interfaceParam.ulIPAddress),
                                                                 interfaceParam.wPortAddress,
                                                                 (int)interfaceParam.connectParam.dwTimeout,
                                                                 interfaceParam.bUseTcpIp > 0));
            _jet32Adapter.ConnectionStateChanged += OnConnectionStateChanged;
            _jet32Adapter.Reconnected += OnReconnected;

        }

        public object Resolver
        {
            get
            {
                var curVariables = (ProjectConfig != null) ?
                     ServiceProvider.Get<ISymbolService>().ProjectSymbols(ProjectConfig).Variables : null;

                if ((curVariables != _curVariables) && curVariables != null)
                {
                    if (_jet32Adapter != null)
                    {
                        if (_jet32Adapter.ConnectionState == JetConnectionState.Resetting)
                        {
                            _jet32Adapter.Disconnect();
                            _jet32Adapter.Connect();
                        }
                        curVariables._pContext = _jet32Adapter.Context;
                    }
                }
                _curVariables = curVariables;
                return curVariables;
            }
        }
        #region properties

        public void Show(IntPtr parent, System.Windows.Size mininumSize, bool standAlone = false)
        {
            LiveViewViewModel context = new LiveViewViewModel(this);
            this.PropertyChanged += context.OnModelChanged;
            LiveViewView view = new LiveViewView();
            view.DataContext = context;
            view.Height = mininumSize.Height;
            view.Width = mininumSize.Width;
            _isViewOpen = true;
            // The view goes into the native parent window as a child, or into a window of its own.
            if (standAlone || parent == IntPtr.Zero)
                new System.Windows.Window { Content = view, Title = DocName, SizeToContent = SizeToContent.WidthAndHeight }.Show();
            else
                _viewSource = new System.Windows.Interop.HwndSource(new System.Windows.Interop.HwndSourceParameters(DocName, (int)mininumSize.Width, (int)mininumSize.Height)
                { ParentWindow = parent, WindowStyle = 0x50000000 /* WS_CHILD | WS_VISIBLE */ }) { RootVisual = view };
        }
        /// <summary>The HwndSource that holds the view in the parent window (typed loosely: no WPF field type in the model).</summary>
        private IDisposable _viewSource;

        public JetConnectionState ConnectionState => _jet32Adapter?.ConnectionState ?? JetConnectionState.Closed;
        public IJet32CyclicUpdate CyclicUpdater => _jet32Adapter?.CyclicUpdate;
        public IJet32Connection Connection => _jet32Adapter;
        bool _online;
        public bool Online
        {
            get => _online;
            set
            {
                _online = value;
                OnModelChanged("BeforeGoingOnline");
                GoOnline(value);
                OnModelChanged("Online");
            }
        }

        public void GoOnline(bool online = true)
        {
            if (_jet32Adapter == null)
                return;
            if (online && _jet32Adapter.ConnectionState != JetConnectionState.Resetting)
            {
                _jet32Adapter.Connect();
                var variables = Resolver as Variables;
                if (variables != null)
                    variables._pContext = _jet32Adapter.Context;
            }
            else
            {
                _jet32Adapter?.Disconnect();
            }
        }
        public void Close()
        {
            GoOnline(false);
            _jet32Adapter = null;
            _liveViewCallback = null;
            ProjectConfig = null;
            OnModelChanged("Close");
            _viewSource?.Dispose();
        }
        public void Cut()
        {
            OnModelChanged("Cut");
        }
        public void Copy()
        {
            OnModelChanged("Copy");
        }
        public void Paste()
        {
            OnModelChanged("Paste");
        }
        public int RowToGoto { get; set; }
        public void GotoRow(int row)
        {
            RowToGoto = row;
            OnModelChanged("GotoRow");
        }
        public int LineCountActual { get; set; }

        public int GetLineCount()
        {
            OnModelChanged("GetRowCount");
            return LineCountActual;
        }
        public void SelectAll()
        {
            OnModelChanged("SelectAll");
        }

        public void CommentOutLines(bool commentOut = true)
        {
            OnModelChanged("CommentOutRows");
        }
        public void UncommentLines(bool commentOut = true)
        {
            OnModelChanged("UncommentRows");
        }
        public void ShowFind()
        {
            OnModelChanged("ShowSearchPanel");
        }
        public string SelectWordAtCursorPos()
        {
            OnModelChanged("SelectWordAtCursorPos");
            return WordAtCursorPos;
        }

        string _findExpression;
        string _replaceBy;
        bool _matchCase;
        bool _wholeWords;
        bool _useRegEx;

        string _renameOldIdentifier;
        string _renameNewIdentifier;
        bool _findRef;
        bool _justCheckWriteProtection;
        public string FindExpression => _findExpression;
        public string ReplaceBy => _replaceBy;
        public bool MatchCase => _matchCase;
        public bool WholeWords => _wholeWords;
        public bool UseRegEx => _useRegEx;

        public List<string> FindReplaceResults => _findReplaceResults;

        public string RenameOldIdentifier => _renameOldIdentifier;
        public string RenameNewIdentifier => _renameNewIdentifier;
        public bool FindRef => _findRef;
        public bool JustCheckWriteProtection => _justCheckWriteProtection;

        public List<string> RenameIdentifierResults => _renameIdentifierResults;

        private bool _IsFavoriteFilterActive;

        public int ControllerVersion => _jet32Adapter?.ConnectInfo != null ? (int)_jet32Adapter.ConnectInfo.ControllerOsVersion : 0;

        public string ControllerVersionStr => _jet32Adapter?.ConnectInfo != null && _jet32Adapter.ConnectInfo.OsVersion != null ? _jet32Adapter.ConnectInfo.OsVersion.ToString() : string.Empty;

        /// <summary>Returns human readable Controller Type (e.g. TX300)</summary>
        public string ControllerDisplayName => _jet32Adapter?.ConnectInfo != null ? Solnolia.Common.Hardware.ControllerType.Get(_jet32Adapter.ConnectionParameter.ControllerType).DisplayName : string.Empty;

        public string ControllerAddress => _jet32Adapter?.ConnectionParameter != null ? _jet32Adapter.ConnectionParameter.ToString() : string.Empty;

        public string WordAtCursorPos { get; set; }

        private int _width;
        private int _height;

        /// <summary>
        ///	Finds all occurrences in the names and comments of the watches
        /// </summary>
        /// <param name="what">find expression</param>
        /// <param name="matchCase">True if case is to be relevant</param>
        /// <param name="wholeWords">True if each word has to be complete</param>
        /// <param name="useRegEx">True if the find expression is a regular expression</param>
        /// <returns>List of columns and rows of findings</returns>
        public List<string> FindAll(string what, bool matchCase, bool wholeWords, bool useRegEx)
        {
            List<string> statusResult = new List<string>();
            if (_isViewOpen)
            {
                _findExpression = what;
                _matchCase = matchCase;
                _wholeWords = wholeWords;
                _useRegEx = useRegEx;
                _findReplaceResults.Clear();
                OnModelChanged("FindAll");
                Thread.Sleep(0);
                return _findReplaceResults;
            }
            else
            {
                int row = 1;
                foreach (Watch watch in this.Watches)
                {
                    int pos = FindInString.FindConditional(watch.Variable.Name, what, matchCase, wholeWords, useRegEx, 0);
                    if (pos > -1)
                        statusResult.Add(string.Format("{0}<°1>{1}<°2>{2}", row, pos, watch.Variable.Name));
                    pos = FindInString.FindConditional(watch.Comment, what, matchCase, wholeWords, useRegEx, 0);
                    if (pos > -1)
                        statusResult.Add(string.Format("{0}<°1>{1}<°2>{2}", row, pos, watch.Comment));
                    row++;

                }
                return statusResult;
            }
        }

        public List<string> RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection)
        {
            List<string> results = new List<string>();
            if (_isViewOpen)
            {

                _renameOldIdentifier = ident;
                _renameNewIdentifier = newIdent;
                _findRef = findRef;
                _justCheckWriteProtection = justCheckWriteProtection;
                _renameIdentifierResults.Clear();
                OnModelChanged("RenameIdentifier");
                Thread.Sleep(0);
                return _renameIdentifierResults;
            }
            else
            {
                int row = 1;
                foreach (Watch watch in this.Watches)
                {
                    if (!string.IsNullOrEmpty(watch.Variable.Name) && !watch.Variable.Name.StartsWith("//"))
                    {
                        if (TryRenameIdentifier(watch.Variable.Name, ident, newIdent, findRef, justCheckWriteProtection, out int colRename, out string renamedIdent))
                        {
                            if (!justCheckWriteProtection)
                            {
                                watch.Variable.Name = renamedIdent;
                                results.Add(string.Format("{0}<°1>{1}<°2>{2}", row, colRename, renamedIdent));
                            }
                            else
                                results.Add(string.Format("{0}<°1>{1}<°2>{2}", row, colRename, watch.Variable.Name));
                        }
                    }
                    row++;

                }
                return results;
            }

        }

        public bool TryRenameIdentifier(string varName, string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out int colRename, out string renamedIdent)
        {
            colRename = 0;
            renamedIdent = string.Empty;
            var identified = false;
            if (string.IsNullOrEmpty(varName))
                return false;

            int structPtrPos = ident.IndexOf('.');
            int arrayPos = varName.IndexOf('.');
            String nonPtrIdent = string.Empty;
            String varNameFinal = string.Empty;
            SymbolClass varClass = SymbolClass.Var;
            string varClassName = string.Empty;
            var hasStructPtr = false;
            if (arrayPos > -1 && structPtrPos == -1)
            {
                nonPtrIdent = varName.Substring(0, arrayPos);
                varNameFinal = newIdent + varName.Substring(arrayPos, varName.Length - arrayPos);
                hasStructPtr = true;
            }
            else
            {
                if (structPtrPos > -1)
                {
                    varNameFinal = varName.Substring(0, structPtrPos + 1) + newIdent;
                    hasStructPtr = true;
                }
                if (arrayPos > -1)
                {
                    Common.VelneNex.Variable iv = new Common.VelneNex.Variable();
                    if ((Resolver as Variables).Resolve(ref iv, varName))
                    {
                        if (iv._pClass != null && iv._pField != null)
                        {
                            varClass = iv._enClass;
                            varClassName = iv._pField.Name.ToString();
                            int lastPt = varName.LastIndexOf('.');
                            if (lastPt > -1)
                            {
                                varNameFinal = varName.Substring(0, lastPt + 1) + newIdent;
                            }
                        }
                    }
                }
            }
            string classString = varClass.ToString() + "." + varClassName;
            var applyToBracket = varName.ToLower().Contains(ident.ToLower() + "[");

            if (
                (varName.ToLower().CompareTo(ident.ToLower()) == 0 | applyToBracket) ||
                nonPtrIdent.ToLower().CompareTo(ident.ToLower()) == 0 ||
                (classString.ToLower().CompareTo(ident.ToLower()) == 0)
                )
            {
                renamedIdent = !hasStructPtr && !applyToBracket ? newIdent :
                                                                    !applyToBracket ? varNameFinal : varName.Replace(ident, newIdent);

                if (justCheckWriteProtection)
                {
                    int lastPt = varName.LastIndexOf('.');
                    if (lastPt > -1)
                    {
                        string varNameStripped = varName.Substring(0, lastPt);
                        if (varNameStripped.ToLower().CompareTo(ident.ToLower()) == 0)
                            colRename = 0;
                        else
                            colRename = lastPt + 1;
                    }
                }
                identified = true;
            }
            else
                renamedIdent = varName;

            return identified;

        }
        /// <summary>
        /// Replaces all occurrences in the names and comments of the watches
        /// </summary>
        /// <param name="what">find expression</param>
        /// <param name="by">replacement</param>
        /// <param name="matchCase"></param>
        /// <param name="wholeWords"></param>
        /// <param name="useRegEx"></param>
        /// <returns>List of findings of the replacement</returns>
        public List<string> ReplaceAll(string what, string by, bool matchCase, bool wholeWords, bool useRegEx)
        {
            if (_isViewOpen)
            {
                _findExpression = what;
                _replaceBy = by;
                _matchCase = matchCase;
                _wholeWords = wholeWords;
                _useRegEx = useRegEx;
                _findReplaceResults.Clear();
                OnModelChanged("ReplaceAll");
                Thread.Sleep(0);
                return _findReplaceResults;
            }
            else
            {
                foreach (Watch watch in this.Watches)
                {
                    int pos = FindInString.FindConditional(watch.Variable.Name, what, matchCase, wholeWords, useRegEx, 0);
                    while (pos != -1)
                    {

                        watch.Variable.Name = watch.Variable.Name.Substring(0, pos) + by + watch.Variable.Name.Substring(pos + what.Length);
                        int next = FindInString.FindConditional(watch.Variable.Name, what, matchCase, wholeWords, useRegEx, pos + by.Length);
                        pos = next == -1 ? -1 : pos + by.Length + next;
                    }
                    pos = FindInString.FindConditional(watch.Comment, what, matchCase, wholeWords, useRegEx, 0);
                    while (pos != -1)
                    {

                        watch.Comment = watch.Comment.Substring(0, pos) + by + watch.Comment.Substring(pos + what.Length);
                        int next = FindInString.FindConditional(watch.Comment, what, matchCase, wholeWords, useRegEx, pos + by.Length);
                        pos = next == -1 ? -1 : pos + by.Length + next;
                    }

                }
                return FindAll(by, matchCase, wholeWords, useRegEx);
            }
        }
        #endregion




        public void InsertIdentifier()
        {
            OnModelChanged("InsertIdentifier");
        }

        public void ParameterInfo()
        {
            OnModelChanged("ParameterInfo");
        }

        public void CompleteWord()
        {
            OnModelChanged("CompleteWord");
        }
        public void Undo()
        {
            OnModelChanged("Undo");
        }
        public void Redo()
        {
            OnModelChanged("Redo");
        }

        public List<string> GetNames()
        {
            return new List<string>();
        }

        public void SetNames(List<string> names)
        {
        }

        public static bool Load(string filename, Settings settings, List<Watch> watches, Columns columns, HashSet<string> favoriteWatchNames = null, Dictionary<string, string> watchComments = null)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            var fileInfo = new FileInfo(filename);
            if (fileInfo.Length == 0)
                return true;
            doc.Load(filename);
            if (doc.DocumentElement != null && doc.DocumentElement.Name == "WinSym-SetupFile")
            {
                bool hasFavoritesSection = false;
                bool hasCommentsSection = false;
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "Favorites")
                        hasFavoritesSection = true;
                    if (node.Name == "Comments")
                        hasCommentsSection = true;
                }
                foreach (XmlNode docNode in doc.DocumentElement.ChildNodes)
                {
                    if (docNode.Name == "General")
                    {
                        foreach (XmlNode node in docNode.ChildNodes)
                        {
                            switch (node.Name)
                            {
                                case "UpdateInterval":
                                    settings.UpdateInterval = (uint)Convert.ToInt32(node.InnerText);
                                    break;
                                case "Active":
                                    settings.Active = node.InnerText == "1";
                                    break;
                                case "LockInput":
                                    settings.LockInput = node.InnerText == "1";
                                    break;
                                case "UpdateProperties":
                                    settings.UpdateProperties = node.InnerText == "1";
                                    break;
                                case "ResolvePointerRows":
                                    settings.ResolvePointerRows = node.InnerText == "1";
                                    break;
                                case "ResolveErrorRows":
                                    settings.ResolveErrorRows = node.InnerText == "1";
                                    break;
                                case "AlignContentCol":
                                    settings.AlignContentCol = Convert.ToInt32(node.InnerText);
                                    break;
                                case "FontSize":
                                    settings.FontSize = Convert.ToInt32(node.InnerText);
                                    break;
                                case "MaxStructuralElements":
                                    settings.MaxStructuralElements = (uint)Convert.ToInt32(node.InnerText);
                                    break;

                            }
                        }

                    }
                    if (docNode.Name == "Rows")
                    {
                        int rowCount = 0;
                        foreach (XmlNode node in docNode.ChildNodes)
                        {
                            rowCount++;
                            switch (node.Name)
                            {
                                case "Row":
                                    Watch watch = new Watch();
                                    watches.Add(watch);
                                    foreach (XmlNode rowChild in node.ChildNodes)
                                    {
                                        switch (rowChild.Name)
                                        {
                                            case "Name":
                                                watch.Variable.Name = rowChild.InnerText;
                                                break;
                                            case "NotAllExpanded":
                                                watch.Variable.IsNotAllExpandedMarker = rowChild.InnerText == "yes";
                                                break;
                                            case "Favorite":
                                                watch.Favorite = rowChild.InnerText == "yes";
                                                // If @Favorites section exists, Favorite=yes elements are ignored
                                                if (!hasFavoritesSection && watch.Favorite && favoriteWatchNames != null && !string.IsNullOrEmpty(watch.Variable.Name))
                                                {
                                                    favoriteWatchNames.Add(watch.Variable.Name);
                                                }
                                                break;
                                            case "Type":
                                                watch.ForcedType = rowChild.InnerText;
                                                break;
                                            case "Comment":
                                                watch.Comment = rowChild.InnerText;
                                                // If @Comments section exists, Comment elements are ignored
                                                if (!hasCommentsSection && watchComments != null && !string.IsNullOrEmpty(watch.Variable.Name) && !string.IsNullOrEmpty(watch.Comment))
                                                {
                                                    watchComments[watch.Variable.Name] = watch.Comment;
                                                }
                                                break;
                                            case "Flags":
                                                watch.Flags = rowChild.InnerText;
                                                break;

                                            case "HierarchyData":
                                                watch.Variable.HierarchyData = new HierarchyData();
                                                foreach (XmlNode rowSubChild in rowChild.ChildNodes)
                                                {
                                                    switch (rowSubChild.Name)
                                                    {
                                                        case "HierarchyState":
                                                            watch.Variable.HierarchyData.HierarchyState = (HierarchyState)Convert.ToInt32(rowSubChild.InnerText);
                                                            break;
                                                        case "HierarchyDepth":
                                                            watch.Variable.HierarchyData.HierarchyDepth = Convert.ToInt32(rowSubChild.InnerText);
                                                            break;
                                                        case "LastChild":
                                                            watch.Variable.HierarchyData.LastChild = rowSubChild.InnerText == "1";
                                                            break;
                                                        case "ConsiderHierarchy":
                                                            watch.Variable.HierarchyData.ConsiderHierarchy = Convert.ToInt32(rowSubChild.InnerText);
                                                            break;
                                                        case "ParentID":
                                                            watch.Variable.HierarchyData.ParentId = Convert.ToInt32(rowSubChild.InnerText);
                                                            break;
                                                    }
                                                }
                                                break;

                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    if (docNode.Name == "Columns")
                    {

                        foreach (XmlNode node in docNode.ChildNodes)
                        {
                            switch (node.Name)
                            {
                                case "ColumnWidthHeader":
                                    columns.ColumnWidthHeader = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthFavorite":
                                    columns.ColumnWidthFavorite = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthName":
                                    columns.ColumnWidthName = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthRegNumber":
                                    columns.ColumnWidthRegNumber = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthContent":
                                    columns.ColumnWidthContent = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthType":
                                    columns.ColumnWidthType = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthForceType":
                                    columns.ColumnWidthForceType = Convert.ToInt32(node.InnerText);
                                    break;
                                case "ColumnWidthComment":
                                    columns.ColumnWidthComment = Convert.ToInt32(node.InnerText);
                                    break;
                            }
                        }
                    }
                    // Read favorite watch names from separate Favorites section
                    if (docNode.Name == "Favorites" && favoriteWatchNames != null)
                    {
                        foreach (XmlNode node in docNode.ChildNodes)
                        {
                            if (node.Name == "Name" && !string.IsNullOrEmpty(node.InnerText))
                            {
                                favoriteWatchNames.Add(node.InnerText);
                            }
                        }
                    }
                    // Read name-based comments from separate Comments section
                    if (docNode.Name == "Comments" && watchComments != null)
                    {
                        foreach (XmlNode node in docNode.ChildNodes)
                        {
                            if (node.Name == "Entry")
                            {
                                string name = null;
                                string comment = null;
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.Name == "Name")
                                        name = subNode.InnerText;
                                    else if (subNode.Name == "Text")
                                        comment = subNode.InnerText;
                                }
                                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(comment))
                                {
                                    watchComments[name] = comment;
                                }
                            }
                        }
                    }
                }

            }

            return true;
        }


        public static bool Save(string filename, Settings settings, List<Watch> watches, Columns columns, HashSet<string> favoriteWatchNames = null, Dictionary<string, string> watchComments = null)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("WinSym-SetupFile");
            XmlAttribute attrFileVersion = doc.CreateAttribute("FileVersion");
            attrFileVersion.Value = "1";
            XmlAttribute attrProductVersion = doc.CreateAttribute("ProductVersion");
            attrProductVersion.Value = "6.1.1.11993";
            root.Attributes.Append(attrFileVersion);
            root.Attributes.Append(attrProductVersion);
            root.AppendChild(doc.CreateComment("** DO NOT EDIT **"));

            doc.AppendChild(root);
            XmlNode xmlGeneral = root.AppendChild(doc.CreateElement("General"));

            xmlGeneral.AppendChild(doc.CreateElement("UpdateInterval"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.UpdateInterval.ToString()));
            xmlGeneral.AppendChild(doc.CreateElement("Active"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.Active ? "1" : "0"));
            xmlGeneral.AppendChild(doc.CreateElement("LockInput"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.LockInput ? "1" : "0"));
            xmlGeneral.AppendChild(doc.CreateElement("UpdateProperties"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.UpdateProperties ? "1" : "0"));
            xmlGeneral.AppendChild(doc.CreateElement("ResolvePointerRows"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.ResolvePointerRows ? "1" : "0"));
            xmlGeneral.AppendChild(doc.CreateElement("ResolveErrorRows"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.ResolveErrorRows ? "1" : "0"));
            xmlGeneral.AppendChild(doc.CreateElement("AlignContentCol"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.AlignContentCol.ToString()));
            xmlGeneral.AppendChild(doc.CreateElement("FontSize"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.FontSize.ToString()));
            xmlGeneral.AppendChild(doc.CreateElement("MaxStructuralElements"));
            xmlGeneral.LastChild.AppendChild(doc.CreateTextNode(settings.MaxStructuralElements.ToString()));

            XmlNode xmlRows = root.AppendChild(doc.CreateElement("Rows"));
            XmlNode xmlRow = null;
            int parentId = 0x10000;
            int hierarchyDepth = 0;
            foreach (Watch watch in watches)
            {
                xmlRow = doc.CreateElement("Row");

                if (!string.IsNullOrEmpty(watch.Variable.Name))
                {
                    xmlRow.AppendChild(doc.CreateElement("Name"));
                    xmlRow.LastChild.AppendChild(doc.CreateCDataSection(watch.Variable.Name));
                }
                if (watch.Variable.IsNotAllExpandedMarker)
                {
                    xmlRow.AppendChild(doc.CreateElement("NotAllExpanded"));
                    xmlRow.LastChild.AppendChild(doc.CreateCDataSection("yes"));
                }
                // Save flags
                if (!string.IsNullOrEmpty(watch.Flags))
                {
                    xmlRow.AppendChild(doc.CreateElement("Flags"));
                    xmlRow.LastChild.AppendChild(doc.CreateTextNode(watch.Flags));
                }
                // CDATA for better Git compatibility with german umlauts
                if (!string.IsNullOrEmpty(watch.ForcedType))
                {
                    xmlRow.AppendChild(doc.CreateElement("Type"));
                    xmlRow.LastChild.AppendChild(doc.CreateCDataSection(watch.ForcedType));
                }
                // CDATA for better Git compatibility with german umlauts
                if (!string.IsNullOrEmpty(watch.Comment))
                {
                    xmlRow.AppendChild(doc.CreateElement("Comment"));
                    xmlRow.LastChild.AppendChild(doc.CreateCDataSection(watch.Comment));
                }
                // Hierarchy data is only written if existing
                if (watch.Variable.HierarchyData != null && !string.IsNullOrEmpty(watch.Variable.Name))
                {
                    if (watch.Variable.HierarchyData.HierarchyDepth < hierarchyDepth && watch.Variable.HierarchyData.HierarchyDepth == 0)
                        parentId--;

                    hierarchyDepth = watch.Variable.HierarchyData.HierarchyDepth;
                    XmlNode xmlEl = xmlRow.AppendChild(doc.CreateElement("HierarchyData"));
                    xmlEl.AppendChild(doc.CreateElement("HierarchyState"));
                    xmlEl.LastChild.AppendChild(doc.CreateTextNode(((int)watch.Variable.HierarchyData.HierarchyState).ToString()));
                    xmlEl.AppendChild(doc.CreateElement("HierarchyDepth"));
                    xmlEl.LastChild.AppendChild(doc.CreateTextNode(watch.Variable.HierarchyData.HierarchyDepth.ToString()));
                    xmlEl.AppendChild(doc.CreateElement("LastChild"));
                    xmlEl.LastChild.AppendChild(doc.CreateTextNode(watch.Variable.HierarchyData.LastChild ? "1" : "0"));
                    xmlEl.AppendChild(doc.CreateElement("ConsiderHierarchy"));
                    xmlEl.LastChild.AppendChild(doc.CreateTextNode(watch.Variable.HierarchyData.ConsiderHierarchy.ToString()));
                    xmlEl.AppendChild(doc.CreateElement("ParentID"));
                    xmlEl.LastChild.AppendChild(doc.CreateTextNode(parentId.ToString()));
                }


                xmlRows.AppendChild(xmlRow);
            }
            XmlNode xmlColumns = root.AppendChild(doc.CreateElement("Columns"));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthHeader"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthHeader.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthFavorite"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthFavorite.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthName"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthName.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthRegNumber"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthRegNumber.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthContent"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthContent.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthType"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthType.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthForceType"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthForceType.ToString()));
            xmlColumns.AppendChild(doc.CreateElement("ColumnWidthComment"));
            xmlColumns.LastChild.AppendChild(doc.CreateTextNode(columns.ColumnWidthComment.ToString()));

            // Save favorite watch names in separate section
            if (favoriteWatchNames != null && favoriteWatchNames.Count > 0)
            {
                XmlNode xmlFavorites = root.AppendChild(doc.CreateElement("Favorites"));
                foreach (string favoriteName in favoriteWatchNames)
                {
                    XmlNode xmlName = xmlFavorites.AppendChild(doc.CreateElement("Name"));
                    xmlName.AppendChild(doc.CreateCDataSection(favoriteName));
                }
            }

            // Save name-based comments in separate section
            if (watchComments != null && watchComments.Count > 0)
            {
                XmlNode xmlComments = root.AppendChild(doc.CreateElement("Comments"));
                foreach (var kvp in watchComments)
                {
                    XmlNode xmlEntry = xmlComments.AppendChild(doc.CreateElement("Entry"));
                    XmlNode xmlEntryName = xmlEntry.AppendChild(doc.CreateElement("Name"));
                    xmlEntryName.AppendChild(doc.CreateCDataSection(kvp.Key));
                    XmlNode xmlEntryText = xmlEntry.AppendChild(doc.CreateElement("Text"));
                    xmlEntryText.AppendChild(doc.CreateCDataSection(kvp.Value));
                }
            }

            try
            {
                doc.Save(filename);
                using (TextWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
                {
                    doc.Save(sw);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
