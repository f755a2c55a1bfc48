/*
 * Drives a live watch grid that shows and edits the values of variables read cyclically over a
 * Jet32 connection. Model property changes arrive through OnModelChanged and the acModelChanged
 * dispatch, which updates view-model state, queues resolving work, or re-raises a named
 * notification for the view to act on. Resolve requests go onto a stack that holds at most one
 * entry per flag pair, and a DispatcherTimer pops and runs one of them per tick. The rows read
 * from the controller sit in a LiveViewUpdateGroup that UpdateWatchesValuesBindings rebuilds under
 * a lock and registers with the model's cyclic updater. The row selected in the grid feeds the
 * format, bit-editing, task and navigation helpers, and property edits on it are recorded in an
 * UndoRedo stack that stays locked until the first mouse or key input.
 */
using Solnolia.Common;
using Solnolia.Common.FindReplace;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Solnolia.Common.UndoRedo;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Colors;
using Solnolia.JetLiveView.Model;
using Variable = Solnolia.Common.VelneNex.Variable;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace Solnolia.JetLiveView.ViewModel
{
    public class LiveViewViewModel : Controls.WPF.ViewModelBase, Controls.FindReplacePanel.IEditorFindReplace, IFindReplace
    {
        /// <summary>
        /// Signature matching the shape of acModelChanged's inputs, with the watch collection in
        /// place of the view model.
        /// </summary>
        public delegate void ModelChanged(PropertyChangedEventArgs args, ILiveViewModel model, ObservableWatches observableWatches);
        #region Member
        /// <summary>
        /// Model this view model reads settings, column widths and commands from; stays null when
        /// the constructor receives a null model.
        /// </summary>
        public ILiveViewModel _model = null;
        /// <summary>
        /// Authoritative list of rows: resolving, find and replace, update-group building and JSON
        /// export all iterate this collection.
        /// </summary>
        public ObservableWatches _observableWatches = null;
        /// <summary>
        /// Drains _pendingResolveAll one entry per tick; it is created disabled in the constructor
        /// and first enabled by ResolveAll.
        /// </summary>
        readonly DispatcherTimer _timerResolver = new DispatcherTimer();
        /// <summary>
        /// Pending resolve requests as (resolveAutomaticCase, justGoneOnline) pairs. ResolveAll
        /// pushes a pair only if an equal pair is not already waiting, so at most four entries
        /// exist, and the timer pops the newest first.
        /// </summary>
        Stack<(bool resolveAutomaticCase, bool justGoneOnline)> _pendingResolveAll = new Stack<(bool resolveAutomaticCase, bool justGoneOnline)>();
        /// <summary>
        /// Backing field of Watches, the collection the view binds to; RefreshAfterLoad points it
        /// at _observableWatches.
        /// </summary>
        ObservableWatches _currentObservableWatches = null;
        JetConnectionState _connectionState;
        SolidColorBrush _brushOnlineState = new SolidColorBrush(JetColors.FlatUI.OfflineGray);
        uint _topVisibleLine = 0;
        uint _bottomVisibleLine = 40;
        /// <summary>
        /// Update group currently registered with the cyclic updater; replaced by
        /// UpdateWatchesValuesBindings, and all access to it there and in SetVisible is guarded by
        /// _syncUpdateGroup.
        /// </summary>
        LiveViewUpdateGroup _jetUpdateGroup = null;
        /// <summary>
        /// Undo stack for current-row property edits; locked in the constructor and unlocked by
        /// OnMouseOrKeyDown.
        /// </summary>
        UndoRedo _undoRedo = new Common.UndoRedo.UndoRedo();
        readonly object _syncUpdateGroup = new object();
        /// <summary>
        /// Apply new update bindings to new visible range of watches
        /// </summary>
        Action<IJetUpdateGroup, ILiveViewModel, ObservableWatches, uint, uint> acUpdateValueBindings = (updateGroup, i, observableWatches, tvl, bvl) =>
        {
            // Removes the previous group from the cyclic updater before a new one is built for the
            // visible window.
            if (updateGroup != null)
                i.CyclicUpdater?.RemoveGroup(updateGroup);

            // Bounds are exclusive: with tvl 0 and bvl 40 only resolved rows with Index 1 through
            // 39 are taken.
            updateGroup = new LiveViewUpdateGroup(observableWatches.Where(ow => ow.Resolved == true && ow.Index > tvl && ow.Index < bvl), i.Connection, i.Settings.UpdateInterval);
            i.CyclicUpdater?.AddGroup(updateGroup);

        };
        /// <summary>
        /// Flag open to other classes in this assembly; nothing shown here reads or sets it.
        /// </summary>
        internal bool refreshInProgress = false;

        /// <summary>
        /// Generic action handler for model changes
        /// </summary>
        Action<PropertyChangedEventArgs, ILiveViewModel, LiveViewViewModel> acModelChanged = (e, m, viewModel) =>
        {
            // Maps each model property name to a reaction. Some cases copy model state, some queue
            // resolving, many only re-raise the same name for the view to handle, and several are
            // deliberately empty.
            switch (e.PropertyName)
            {
                case nameof(ILiveViewModel.ConnectionState):
                    {
                        viewModel.ConnectionState = m.Connection.ConnectionState;
                        break;
                    }

                case nameof(ILiveViewModel.DocName):
                    {
                        viewModel.DocumentName = m.DocName;
                        break;
                    }

                case nameof(ILiveViewModel.ProjectConfig):
                    {
                        viewModel.ProjectConfig = m.ProjectConfig;
                        break;
                    }

                case nameof(ILiveViewModel.RefreshUpdateItems):
                    {
                        // Deferred through the dispatcher of the raising thread, so the refresh
                        // runs after the current notification has finished.
                        Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                        {
                            viewModel.RefreshAllUpdateItems();
                        }));
                        break;
                    }
                case nameof(ILiveViewModel.RefreshPointers):
                    {
                        // Queues an automatic resolve pass (pointer and error rows) rather than
                        // resolving immediately.
                        viewModel.ResolveAll(true);
                        break;
                    }
                case nameof(ILiveViewModel.RefreshResolving):
                    {
                        // Queues a full re-resolve of every named row; see ResolveAllHelper's
                        // non-automatic branch.
                        viewModel.ResolveAll(false);
                        break;
                    }
                // Recognised but intentionally ignored, as are InsertIdentifier, ParameterInfo and
                // CompleteWord below.
                case "RestoreCurrentCell":
                    {
                        break;
                    }
                case "TransferToModelRequest":
                    {
                        // The collection writes its rows back into the model, passing this view
                        // model along.
                        viewModel._observableWatches.TransferToModel(m, viewModel);
                        break;
                    }
                case nameof(ILiveViewModel.CheckCheckSums):
                    {
                        // Every row is told that checksums differ; each row decides itself what to
                        // show.
                        foreach (var owi in viewModel._observableWatches)
                        {
                            owi.NotifyChecksumsDifferent();
                        }
                        break;
                    }
                case "ResizeRequest":
                    {
                        viewModel.Height = m.Height;
                        viewModel.Width = m.Width;
                        break;
                    }
                case nameof(ILiveViewModel.IsFavoriteFilterActive):
                    {
                        // The brush is re-read first; the visible-row count is recalculated later
                        // on the dispatcher, after the filter has taken effect.
                        viewModel.NotifyPropertyChanged("BrushCheckedFavorite");
                        Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                        {
                            viewModel.NotifyPropertyChanged("CalculateVisibleRows");
                        }));
                        viewModel.IsFavoriteFilterActive = m.IsFavoriteFilterActive;
                        break;
                    }
                case "BeforeGoingOnline":
                    {
                        // Only when the model already reports online does the view recalculate
                        // visible rows before the Online change arrives.
                        if (m.Online)
                            viewModel.NotifyPropertyChanged("CalculateVisibleRows");
                        break;
                    }
                case nameof(ILiveViewModel.Online):
                    {
                        // Going online queues an automatic resolve with justGoneOnline set, so
                        // pointer rows are re-resolved even if the setting for that is off. Going
                        // offline blanks values and closes any open cell editor.
                        if (m.Online)
                        {
                            viewModel.ResolveAll(true, true);
                        }
                        else
                        {
                            viewModel.ClearAllValues();
                            viewModel.NotifyPropertyChanged("HideEditor");
                        }

                        // Runs in both directions, so each cell's Activated flag follows the new
                        // connection state.
                        viewModel.ActivateAll();
                        break;
                    }
                case nameof(ILiveViewModel.Close):
                    {
                        viewModel.OnClose();
                        break;
                    }
                case "ShowSearchPanel":
                    {
                        viewModel.NotifyPropertyChanged("ShowSearchPanel");
                        break;
                    }
                case nameof(ILiveViewModel.InsertIdentifier):
                    {
                        break;
                    }

                case nameof(ILiveViewModel.ParameterInfo):
                    {
                        break;
                    }

                case nameof(ILiveViewModel.CompleteWord):
                    {
                        break;
                    }
                case nameof(ILiveViewModel.Undo):
                    {
                        viewModel.NotifyPropertyChanged("Undo");
                        break;
                    }
                case nameof(ILiveViewModel.Redo):
                    {
                        viewModel.NotifyPropertyChanged("Redo");
                        break;
                    }
                case nameof(ILiveViewModel.Cut):
                    {
                        viewModel.NotifyPropertyChanged("Cut");
                        break;
                    }
                case nameof(ILiveViewModel.Copy):
                    {
                        viewModel.NotifyPropertyChanged("Copy");
                        break;
                    }
                case nameof(ILiveViewModel.Paste):
                    {
                        viewModel.NotifyPropertyChanged("Paste");
                        break;
                    }
                case nameof(ILiveViewModel.SelectAll):
                    {
                        viewModel.NotifyPropertyChanged("SelectAll");
                        break;
                    }
                case nameof(ILiveViewModel.GotoRow):
                    {
                        viewModel.NotifyPropertyChanged("GotoRow");
                        break;
                    }
                // Answers a query: the model's LineCountActual receives the number of rows in the
                // authoritative collection.
                case "GetRowCount":
                    {
                        m.LineCountActual = viewModel._observableWatches.Count;
                        break;
                    }
                case "CommentOutRows":
                    {
                        viewModel.NotifyPropertyChanged("CommentOutRows");
                        break;
                    }
                case "UncommentRows":
                    {
                        viewModel.NotifyPropertyChanged("UncommentRows");
                        break;
                    }
                // Find, replace and rename take their options from fields that the model sets
                // before raising these names.
                case nameof(ILiveViewModel.FindAll):
                    {
                        viewModel.FindAll(m.FindExpression, m.MatchCase, m.WholeWords, m.UseRegEx);
                        break;
                    }
                case nameof(ILiveViewModel.ReplaceAll):
                    {
                        viewModel.ReplaceAll(m.FindExpression, m.ReplaceBy, m.MatchCase, m.WholeWords, m.UseRegEx);
                        break;
                    }
                case nameof(ILiveViewModel.RenameIdentifier):
                    {
                        viewModel.RenameIdentifier(m.RenameOldIdentifier, m.RenameNewIdentifier, m.FindRef, m.JustCheckWriteProtection);
                        break;
                    }
                case nameof(ILiveViewModel.SelectWordAtCursorPos):
                    {
                        viewModel.SelectWordAtCursorPos();
                        break;
                    }
                case "SetFocusToEditor":
                    {
                        viewModel.NotifyPropertyChanged("SetFocusToEditor");
                        break;
                    }
                case "ReadonlyForcedType":
                    {
                        viewModel.NotifyPropertyChanged("ReadonlyForcedType");
                        break;
                    }

            }

        };
        /// <summary>
        /// Default height before the model sends a ResizeRequest; HeightScrollViewer derives from
        /// it.
        /// </summary>
        int _height = 2160;
        int _width;
        object _lockObj = new object();
        #endregion

        #region Properties
        /// <summary>
        /// Collection bound by the grid; the setter raises a change so the view rebinds after
        /// RefreshAfterLoad swaps it.
        /// </summary>
        public ObservableWatches Watches
        {
            get { return _currentObservableWatches; }

            set
            {
                _currentObservableWatches = value;
                NotifyPropertyChanged(nameof(Watches));
            }
        }

        /// <summary>
        /// Falls back to a placeholder label when the model has no name. The setter ignores its
        /// value and only tells the view to re-read the getter.
        /// </summary>
        public string DocumentName
        {
            get { return !string.IsNullOrEmpty(_model.DocName) ? _model.DocName : "<Document Name>"; }
            set
            {
                NotifyPropertyChanged(nameof(DocumentName));
            }
        }

        /// <summary>
        /// Each column-width property reads the model's integer width and writes back a truncated
        /// int, so 120.7 becomes 120. Every write marks the document modified, including the writes
        /// made by ApplyColumnWidths.
        /// </summary>
        public double WidthFavorite
        {
            get { return _model.Columns.ColumnWidthFavorite; }
            set
            {
                _model.Columns.ColumnWidthFavorite = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthFavorite));
            }
        }

        public double WidthName
        {
            get { return _model.Columns.ColumnWidthName; }
            set
            {
                _model.Columns.ColumnWidthName = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthName));
            }
        }

        public double WidthForceType
        {
            get { return _model.Columns.ColumnWidthForceType; }
            set
            {
                _model.Columns.ColumnWidthForceType = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthForceType));
            }
        }

        public double WidthType
        {
            get { return _model.Columns.ColumnWidthType; }
            set
            {
                _model.Columns.ColumnWidthType = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthType));
            }
        }
        public double WidthRegNumber
        {
            get { return _model.Columns.ColumnWidthRegNumber; }
            set
            {
                _model.Columns.ColumnWidthRegNumber = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthRegNumber));
            }
        }
        public double WidthValue
        {
            get { return _model.Columns.ColumnWidthContent; }
            set
            {
                _model.Columns.ColumnWidthContent = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthValue));
            }
        }

        public double WidthComment
        {
            get { return _model.Columns.ColumnWidthComment; }
            set
            {
                _model.Columns.ColumnWidthComment = (int)value;
                _model.SetModified(true);
                NotifyPropertyChanged(nameof(WidthComment));
            }
        }

        /// <summary>
        /// Read-only; ApplySettings raises its change after settings are applied so the view picks
        /// up a new size.
        /// </summary>
        public int FontSize
        {
            get { return _model.Settings.FontSize; }
        }

        public SolidColorBrush OnlineStateColor
        {
            get
            {
                return _brushOnlineState;
            }
            set
            {
                Set(ref _brushOnlineState, value, nameof(OnlineStateColor));
            }
        }

        /// <summary>
        /// Each get builds a new command; the commands only raise a named notification or call a
        /// method here.
        /// </summary>
        public ActionCommand ExpandAllCommand
        {
            get
            {
                return new ActionCommand(param =>
                {
                    NotifyPropertyChanged("ExpandAllLines");
                });
            }
        }

        public ActionCommand CollapseAllCommand
        {
            get
            {
                return new ActionCommand(param =>
                {
                    NotifyPropertyChanged("CollapseAllLines");
                });
            }
        }

        public ActionCommand SettingsCommand
        {
            get
            {
                return new ActionCommand(param =>
                {
                    ShowPropertiesDialog();
                });
            }
        }

        public ActionCommand FavoritesCommand
        {
            get
            {
                return new ActionCommand(param =>
                {
                    ToggleEnableFavoritesButton();
                });
            }
        }

        /// <summary>
        /// Layout events need no handling here; the empty body satisfies the event wiring.
        /// </summary>
        public void OnLayoutUpdated(object sender, EventArgs e)
        {

         }
        #endregion

        #region Properties
        /// <summary>
        /// Thread captured at construction and handed to every ObservableWatch that InsertVariable
        /// creates.
        /// </summary>
        public Thread TheThread { get; set; }
        #endregion


        /// <summary>
        /// Local Property LiveViewEditorCtxtMenuViewModel.
        /// </summary>
        public LiveViewCtxtMenuViewModel LiveViewCtxtMenuViewModel => new LiveViewCtxtMenuViewModel(this);

        /// <summary>
        /// Built fresh on each access, like the context menu view model above, each wrapping this
        /// instance.
        /// </summary>
        public LiveViewTaskVarMenuViewModel LiveViewTaskVarMenuViewModel => new LiveViewTaskVarMenuViewModel(this);

        internal UndoRedo UndoRedo => _undoRedo;

        /// <summary>
        /// A null model makes the constructor return at once, leaving _model and both watch
        /// collections null.
        /// </summary>
        public LiveViewViewModel(ILiveViewModel model)
        {
            if (model == null)
                return;

            // Changes made while the view is being set up are not recorded as undoable until
            // OnMouseOrKeyDown unlocks the stack.
            _undoRedo.Lock();

            _model = model;
            // Two separate collections are created: _observableWatches holds the rows, while
            // _currentObservableWatches is what Watches exposes until RefreshAfterLoad replaces
            // it.
            _observableWatches = new ObservableWatches(model, this);
            _currentObservableWatches = new ObservableWatches(model, this);
            if (TheThread == null)
                TheThread = Thread.CurrentThread;

            // Needs _model and _observableWatches in place, since it walks the rows and rebuilds
            // the update group.
            ApplySettings();

            _pendingResolveAll = new Stack<(bool resolveAutomaticCase, bool justGoneOnline)>();
            // Starts disabled with a 500 ms interval; ResolveAll replaces the interval with the
            // model's update interval and enables it.
            _timerResolver = new DispatcherTimer()
            {
                IsEnabled = false,
                Interval = TimeSpan.FromMilliseconds(500)
            };

            _timerResolver.Tick += _timerResolver_Tick;
        }

        #region IFindReplace
        /// <summary>
        /// Appends one result per match in a row's variable name and one per match in its comment,
        /// so a row can contribute two entries. Each entry has the form
        /// "row&lt;°1&gt;start&lt;°2&gt;text" with a 1-based row, e.g.
        /// "3&lt;°1&gt;5&lt;°2&gt;motorSpeed" for a hit at offset 5 in row 3.
        /// </summary>
        public void FindAll(string what, bool matchCase, bool wholeWords, bool useRegEx)
        {
            int rowNum = 1;

            foreach (var owi in _observableWatches)
            {
                // Only the first match per field is reported; the search starts at offset 0.
                int start = FindInString.FindConditional(owi.Variable.Name, what, matchCase, wholeWords, useRegEx, 0);
                if (start > -1)
                    _model.FindReplaceResults.Add(string.Format("{0}<°1>{1}<°2>{2}", rowNum, start, owi.Variable.Name));

                start = FindInString.FindConditional(owi.Comment, what, matchCase, wholeWords, useRegEx, 0);
                if (start > -1)
                    _model.FindReplaceResults.Add(string.Format("{0}<°1>{1}<°2>{2}", rowNum, start, owi.Comment));

                rowNum++;
            }
        }

        /// <summary>
        /// Replaces every match in each row's Name and Comment, raises RefreshData so the grid
        /// redraws, then runs FindAll for the replacement text so the result list shows the edited
        /// rows.
        /// </summary>
        public void ReplaceAll(string what, string byThis, bool matchCase, bool wholeWords, bool useRegEx)
        {
            foreach (var owi in _observableWatches)
            {
                // Works on Name, whereas FindAll searches Variable.Name.
                int start = FindInString.FindConditional(owi.Name, what, matchCase, wholeWords, useRegEx, 0);
                while (start != -1)
                {
                    // The next search starts behind the replacement, which may itself contain the search text.
                    owi.Name = owi.Name.Substring(0, start) + byThis + owi.Name.Substring(start + what.Length);
                    // Searching resumes behind the inserted text, and the code treats the returned
                    // index as an offset from that start. Example: Name "aXbX", X replaced by YY:
                    // the first hit at 1 gives "aYYbX", the search resumes at 3, and a reported
                    // offset of 1 gives start 4, the remaining X.
                    int next = FindInString.FindConditional(owi.Name, what, matchCase, wholeWords, useRegEx, start + byThis.Length);
                    start = next == -1 ? -1 : start + byThis.Length + next;   // start is updated
                }

                start = FindInString.FindConditional(owi.Comment, what, matchCase, wholeWords, useRegEx, 0);
                while (start != -1)
                {
                    owi.Comment = owi.Comment.Substring(0, start) + byThis + owi.Comment.Substring(start + what.Length);
                    int next = FindInString.FindConditional(owi.Comment, what, matchCase, wholeWords, useRegEx, start + byThis.Length);
                    start = next == -1 ? -1 : start + byThis.Length + next;   // start is updated
                }
            }

            // A single refresh after all rows are edited rather than one per replacement.
            base.NotifyPropertyChanged("RefreshData");
            FindAll(byThis, matchCase, wholeWords, useRegEx);
        }

        /// <summary>
        /// Asks the model, row by row, whether the identifier occurs in a non-empty, non-comment
        /// row, and records each hit as "row&lt;°1&gt;start&lt;°2&gt;name". In check-only mode the
        /// row names stay as they are, so the results list which rows would change.
        /// </summary>
        public void RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection)
        {
            int rowNum = 1;
            foreach (var owi in _observableWatches)
            {
                if (!string.IsNullOrEmpty(owi.Name) && !owi.IsComment && _model.TryRenameIdentifier(owi.Name, ident, newIdent, findRef, justCheckWriteProtection, out var start, out var newText))
                {
                    // The result line is built after this assignment, so it holds the new name
                    // unless only write protection was checked.
                    if (!justCheckWriteProtection) owi.Name = newText;
                    _model.RenameIdentifierResults.Add(string.Format("{0}<°1>{1}<°2>{2}", rowNum, start, owi.Name));
                }
                rowNum++;
            }
            base.NotifyPropertyChanged("RefreshData");
        }

        public void SelectWordAtCursorPos()
        {
            base.NotifyPropertyChanged("SelectWordAtCursorPos");
        }

        internal ObservableWatch FoundItem { get; set; }

        /// <summary>
        /// Both directions raise FindStart before the direction notification, letting the view set
        /// up its search first; the search text itself is not used here.
        /// </summary>
        public void FindNext(string what)
        {
            base.NotifyPropertyChanged("FindStart");
            base.NotifyPropertyChanged("FindNext");
        }

        public void FindPrevious(string what)
        {
            base.NotifyPropertyChanged("FindStart");
            base.NotifyPropertyChanged("FindPrevious");
        }

        /// <summary>
        /// Always reports an empty selection, and assignments are ignored.
        /// </summary>
        public string SelectedText { get { return ""; } set { } }
        #endregion

        /// <summary>
        /// Stores the grid's visible range and rebuilds the update group, which selects rows by
        /// each row's Visible flag.
        /// </summary>
        public void SetTopBottomVisibleLines(uint topVisibleLine, uint bottomVisibleLine)
        {
            _topVisibleLine = topVisibleLine;
            _bottomVisibleLine = bottomVisibleLine;

            UpdateWatchesValuesBindings();
        }

        /// <summary>
        /// Backed by the model; the setter ignores its value and only signals the view to re-read
        /// it.
        /// </summary>
        public bool IsFavoriteFilterActive
        {
            get { return _model.IsFavoriteFilterActive; }
            set => NotifyPropertyChanged(nameof(IsFavoriteFilterActive));
        }

        /// <summary>
        /// Set only from the ConnectionState case of the model dispatch; Set raises the change for
        /// bindings.
        /// </summary>
        public JetConnectionState ConnectionState
        {
            get { return _connectionState; }
            private set
            {
                Set(ref _connectionState, value, nameof(ConnectionState));
            }
        }

        /// <summary>
        /// OnClose_Click()
        /// </summary>
        public void OnClose()
        {
            // Unregisters the group from the connection's cyclic update before the view is told to
            // close.
            _jetUpdateGroup?.RemoveFromUpdateGroups();

            NotifyPropertyChanged("Close");
        }

        /// <summary>
        /// Visible state affects whether data is updated in update group
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // Shares the lock with UpdateWatchesValuesBindings so the group is not replaced in the
            // middle of this change.
            lock (_syncUpdateGroup)
            {
                if (_jetUpdateGroup != null)
                {
                    // The group runs only when the view is visible and updates are active in the
                    // settings. Example: visible true with Active false gives Disabled true. A
                    // later rebuild resets Disabled from Active alone.
                    var newDisabled = visible && _model.Settings.Active;
                    _jetUpdateGroup.Disabled = !newDisabled;
                }
            }
        }

        /// <summary>
        /// Update value bindings after adding or removing watches
        /// </summary>
        public void UpdateWatchesValuesBindings()
        {
            // Rebuilds the whole group instead of patching it, so after any change in rows,
            // resolving or settings exactly the qualifying rows are read.
            lock (_syncUpdateGroup)
            {
                // The old group has to be taken off the updater first, or both groups would be
                // polled.
                if (_jetUpdateGroup != null)
                    _model.CyclicUpdater?.RemoveGroup(_jetUpdateGroup);

                IList<IObservableWatch> items = new List<IObservableWatch>();
                foreach (ObservableWatch ow in _observableWatches)
                {
                    // A row whose name is a plain number is read only when it also has a forced
                    // type. Example: "1000" with an empty ForcedType is skipped, while "1000"
                    // forced to "int" is read. Constants are never polled.
                    bool isNumberName = Int32.TryParse(ow.Name, out _);
                    if (ow.Resolved && ow.Visible && !(isNumberName && string.IsNullOrEmpty(ow.ForcedType)) && !ow.ResolvedVar.IsConstant)
                    {
                        items.Add(ow);
                    }
                }

                // Rows without a ValueUpdateItem are dropped inside the group constructor, so the
                // group can hold fewer items than this list.
                _jetUpdateGroup = new LiveViewUpdateGroup(items, _model.Connection, _model.Settings.UpdateInterval);
                // A new group starts enabled or disabled from the Active setting alone.
                _jetUpdateGroup.Disabled = !_model.Settings.Active;
                _model.CyclicUpdater?.AddGroup(_jetUpdateGroup);
            }
        }

        /// <summary>
        /// Exchange update item in update group
        /// </summary>
        /// <param name="oldItem"></param>
        /// <param name="newItem"></param>
        public void ExchangeUpdateItem(IJetUpdateItem oldItem, IJetUpdateItem newItem)
        {
            // A null oldItem means a new item: the group appends it and the full rebuild below
            // follows. Otherwise the item is swapped in place without a rebuild.
            _jetUpdateGroup?.ExchangeUpdateItem(oldItem, newItem);

            if (oldItem == null) UpdateWatchesValuesBindings();
        }

        /// <summary>
        /// Remove update item from update group
        /// </summary>
        /// <param name="item"></param>
        public void RemoveUpdateItem(IJetUpdateItem item)
        {
            // Removing a real item also triggers a full rebuild, so the group again matches the
            // rows' current state.
            _jetUpdateGroup?.RemoveUpdateItem(item);

            if (item != null) UpdateWatchesValuesBindings();
        }

        public void ShowCurrentCellEditor()
        {
            NotifyPropertyChanged("SelectBinaryDigit");
        }

        /// <summary>
        /// Runs on the dispatcher thread and handles exactly one pending request per tick, taking
        /// the most recently pushed pair.
        /// </summary>
        private void _timerResolver_Tick(object sender, EventArgs e)
        {
            lock (_lockResolveAll)
            {
                if (_pendingResolveAll.Count < 1)
                {
                    return; // Not really necessary, but keep it for safety.
                }

                (bool resolveAutomaticCase, bool justGoneOnline) = _pendingResolveAll.Pop();
                ResolveAllHelper(resolveAutomaticCase, justGoneOnline);
            }
        }

        /// <summary>
        /// Static, so every LiveViewViewModel instance shares this one lock for queuing and
        /// draining resolve requests.
        /// </summary>
        private readonly static object _lockResolveAll = new object();
        /// <summary>
        /// Changes the resolved state of all (via extensions)
        /// </summary>
        /// <param name="resolve"></param>
        private void ResolveAllHelper(bool resolveAutomaticCase, bool justGoneOnline)
        {
            // Iterates a snapshot, because resolving a row can change the collection's contents or
            // raise notifications while the loop runs.
            IList<ObservableWatch> collection = _observableWatches.ToList();

            // Automatic mode only re-resolves rows that are already resolved and visible; it never
            // resolves new rows.
            if (resolveAutomaticCase)
            {
                // Automatically resolve all needed rows with suitable content. But unresolve only if user pushes the toolbar button to unresolve... 
                //   (otherwise this might lead to irritating effects)
                foreach (var watch in collection)
                {
                    if (watch.Visible == true)
                    {
                        if (watch.Resolved == true)
                        {
                            // Operator precedence makes this (error row with ResolveErrorRows) OR
                            // (justGoneOnline or ResolvePointerRows) AND pointer-like AND not
                            // aggregate. So a resolved int pointer qualifies right after going
                            // online, while a pointer to a struct, array, object or interface
                            // never does.
                            if ((_model.Settings.ResolveErrorRows && watch.IsValueErrorState())    // Resolve rows with not resolvable value
                                || (justGoneOnline || _model.Settings.ResolvePointerRows) && (watch.ResolvedVar.IsPointer || watch.ResolvedVar.IsProperty      // Resolve Pointer variables
                                || watch.ResolvedVar.IsLocalVar || watch.ResolvedVar._bHasPointerOrProperty || watch.Derefed || watch.ResolvedVar._needsEval)
                                && !(watch.ResolvedVar.IsStruct || watch.ResolvedVar.IsArray
                                || watch.ResolvedVar.IsObject || watch.ResolvedVar.IsInterface
                                || watch.ResolvedVar.IsPointerToObject || watch.ResolvedVar.IsPointerToArray || watch.ResolvedVar.IsPointerToInterface)  // Only pointers to primitive variables can be resolved automatically 
                                )
                                watch.Resolve();
                        }
                    }
                }
            }
            else
            {
                // resolveInProgress records whether notifications have been locked yet;
                // lockNotificationsState keeps their earlier state so the finally block can
                // restore it.
                bool resolveInProgress = false;
                bool lockNotificationsState = false;
                var cursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    // With no Variables resolver, every attempt below fails, so every resolved row
                    // in the list is unresolved.
                    var variables = _model?.Resolver as Variables;
                    if (variables != null)
                        variables.SetResolveTaskLocaleVariables(true);

                    List<ObservableWatch> watchesToProceed = new List<ObservableWatch>();

                    // Collects resolved top-level rows (HierarchyDepth 0) and unresolved rows with
                    // a name. Resolved rows without HierarchyData and nested child rows are left
                    // alone; presumably their parents handle them.
                    foreach (ObservableWatch watch in collection)
                    {
                        if (watch.Resolved == true)
                        {
                            if (watch.Variable.HierarchyData != null)
                            {
                                if (watch.Variable.HierarchyData.HierarchyDepth == 0)
                                {
                                    watchesToProceed.Add(watch);
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(watch.Name))
                            {
                                watchesToProceed.Add(watch);
                            }
                        }
                    }

                    foreach (ObservableWatch watch in watchesToProceed)
                    {
                        Variable newVariable = new Variable();

                        // Resolves the name into a fresh Variable so it can be compared with what
                        // the row currently holds.
                        if (variables != null && variables.Resolve(ref newVariable, watch.Name))
                        {
                            // Resolve or exchange
                            if (watch.Resolved == false || !watch.ResolvedVar.DeepEquals(newVariable))
                            {
                                // Notifications are locked lazily on the first real change, so a
                                // pass that changes nothing never touches the lock.
                                if (!resolveInProgress)
                                {
                                    lockNotificationsState = _observableWatches.LockNotifications;
                                    _observableWatches.LockNotifications = true;
                                    resolveInProgress = true;
                                }

                                watch.Resolve();
                            }
                        }
                        else
                        {
                            // A name that no longer resolves drops the row back to the unresolved
                            // state, but only if it was resolved.
                            if (watch.Resolved)
                            {
                                if (!resolveInProgress)
                                {
                                    lockNotificationsState = _observableWatches.LockNotifications;
                                    _observableWatches.LockNotifications = true;
                                    resolveInProgress = true;
                                }

                                watch.Resolve();     // unresolve
                            }
                        }
                    }
                }
                finally
                {
                    // Restores the notification lock only when this pass changed it, and always
                    // restores the cursor, even if resolving throws.
                    if (resolveInProgress)
                    {
                        _observableWatches.LockNotifications = lockNotificationsState;
                    }

                    System.Windows.Forms.Cursor.Current = cursor;
                }
            }
        }

        /// <summary>
        /// Queues a resolve pass instead of running it, so bursts of model events within one timer
        /// interval collapse into one pass per flag pair.
        /// </summary>
        public void ResolveAll(bool resolveAutomaticCase = false, bool justGoneOnline = false)
        {
            lock (_lockResolveAll)
            {
                // The timer follows the model's update interval; the check reads only the
                // Milliseconds component of the current interval.
                uint ms = _model.Settings.UpdateInterval;
                if (_timerResolver.Interval.Milliseconds != ms)
                    _timerResolver.Interval = TimeSpan.FromMilliseconds(ms);

                if (!_timerResolver.IsEnabled)
                    _timerResolver.IsEnabled = true;

                // Duplicate requests are dropped: calling ResolveAll(true) twice before a tick
                // leaves one (true, false) entry.
                if (!_pendingResolveAll.Any(m => m.resolveAutomaticCase == resolveAutomaticCase && m.justGoneOnline == justGoneOnline))
                    _pendingResolveAll.Push((resolveAutomaticCase, justGoneOnline));
            }
        }

        /// <summary>
        /// Refreshes the update item of each visible row from a snapshot of the collection; hidden
        /// rows are skipped.
        /// </summary>
        public void RefreshAllUpdateItems()
        {
            IList<ObservableWatch> collection = _observableWatches.ToList();

            foreach (var watch in collection)
            {
                if (watch.Visible)
                    watch.RefreshUpdateItem();
            }
    }

        /// <summary>
        /// Update of activated state of all value cells
        /// </summary>
        public void ActivateAll()
        {
            // Every row, visible or not, gets Activated true only when a connection exists and
            // reports Connected.
            IList<ObservableWatch> collection = _observableWatches.ToList();

            foreach (var watch in collection)
            {
                watch.Activated = _model.Connection != null && _model.Connection.ConnectionState == JetConnectionState.Connected;
            }
        }

        /// <summary>
        /// ClearAllValues() selectively. But not for kinds of rendering that wouldn't update afterwards via the UpdateGroup...
        /// </summary>
        public void ClearAllValues()
        {
            // Blanks values from a snapshot. Resolved rows that have no update item and are not
            // objects, structs, interfaces, pointers, arrays or array properties are skipped;
            // every other row is cleared.
            IList<ObservableWatch> collection = _observableWatches.ToList();

            foreach (var watch in collection)
            {
                // Pointers or structs or ... have a fieldexpression, but don't show a numeric value
                if (watch.ValueUpdateItem == null && watch.ResolvedVar != null &&
                    !watch.ResolvedVar.IsObject && !watch.ResolvedVar.IsStruct && !watch.ResolvedVar.IsInterface && !watch.ResolvedVar.IsPointer && !watch.ResolvedVar.IsArray && !watch.ResolvedVar.IsArrayProperty)
                    continue;

                watch.ClearValue();
            }
        }

        /// <summary>
        /// Row the model asks the view to jump to; the view reads it after a GotoRow notification.
        /// </summary>
        public int RowToGoto { get { return _model.RowToGoto; } }

        /// <summary>
        /// RefreshAfterLoad
        /// </summary>
        public void RefreshAfterLoad()
        {
            // Widths come first, so the setters write the model's own values back before the rows
            // are loaded.
            ApplyColumnWidths();

            // From here on the grid is bound to the authoritative row collection, which is then
            // filled from the model.
            Watches = _observableWatches;
            Watches.UpdateFromModel(_model, this);

            // Transfer settings which would not be applied by the CodeEditor watches observer because no dependencyproperties are set
            ApplySettings();

            // Loading sets widths and settings through setters that mark the model modified, so
            // the flag is cleared at the end.
            _model.SetModified(false);
        }

        public int Width { get { return _width; } set { Set(ref _width, value, nameof(Width)); } }
        /// <summary>
        /// Setting Height also raises HeightScrollViewer, because that value is derived from it.
        /// </summary>
        public int Height
        {
            get { return _height; }
            set
            {
                Set(ref _height, value, nameof(Height));
                NotifyPropertyChanged(nameof(HeightScrollViewer));
            }
        }
        /// <summary>
        /// Leaves 41 pixels for the area above the scroll viewer; the default height 2160 gives
        /// 2119.
        /// </summary>
        public int HeightScrollViewer { get { return _height - 41; } }

        /// <summary>
        /// Set by ApplySettings from Settings.AlignContentCol: "Right" for the right-align
        /// constant, "Left" otherwise.
        /// </summary>
        string _alignmentValueCol = "Left";   // Alignment of value and regnumber. Can be "Left" or "Right"
        public string AlignmentValueCol
        {
            get { return _alignmentValueCol; }
            set { Set(ref _alignmentValueCol, value, nameof(AlignmentValueCol)); }
        }

        /// <summary>
        /// ApplySettings leaves this alone; SetCurrentItem sets it to true for any current row that
        /// is not shown in binary.
        /// </summary>
        bool _selectAllOnLButtonUp = false;
        /// <summary>
        /// after selecting a grid row value will or will not be selected
        /// </summary>
        public bool SelectAllOnLButtonUp
        {
            get { return _selectAllOnLButtonUp; }
            set { Set(ref _selectAllOnLButtonUp, value, nameof(SelectAllOnLButtonUp)); }
        }

        /// <summary>
        /// Greys out the favourites button when no row is a favourite; black otherwise. Assigning
        /// BrushCheckedFavorite only raises the change, and the getter picks the brush.
        /// </summary>
        internal void CheckAnyFavorite()
        {
            bool foundOne = _observableWatches.Any(ow => ow.Favorite);
            _brushNotChecked = foundOne ? _brushUnChecked : _brushDisabled;
            BrushCheckedFavorite = _brushNotChecked;
        }

        SolidColorBrush _brushNotChecked = new SolidColorBrush(Colors.Black);
        SolidColorBrush _brushChecked = new SolidColorBrush(JetColors.FlatUI.Active);
        SolidColorBrush _brushUnChecked = new SolidColorBrush(Colors.Black);
        SolidColorBrush _brushDisabled = new SolidColorBrush(Colors.LightGray);

        /// <summary>
        /// While the favourites filter is active the active colour wins; otherwise the brush chosen
        /// by CheckAnyFavorite is shown.
        /// </summary>
        public SolidColorBrush BrushCheckedFavorite
        {
            get => _model.IsFavoriteFilterActive ? _brushChecked : _brushNotChecked;
            set
            {
                NotifyPropertyChanged(nameof(BrushCheckedFavorite));
            }
        }

        /// <summary>
        /// Built anew on each read: one entry per forced type, numbered from 0 in the model's
        /// order.
        /// </summary>
        public List<DropDownEntry> TypeEntries
        {
            get
            {
                List<DropDownEntry> entries = new List<DropDownEntry>();

                int i = 0;
                foreach (var forceType in _model.ForceTypes)
                {
                    entries.Add(new DropDownEntry(i, forceType));
                    i++;
                }

                return entries;
            }
        }
        /// <summary>
        /// Assigned from the model dispatch and passed on to token and symbol lookups in
        /// GoToDefinitionOf.
        /// </summary>
        public ProjectConfig ProjectConfig { get; set; }

        /// <summary>
        /// Entry point for the model's PropertyChanged; all the handling happens in acModelChanged.
        /// </summary>
        public void OnModelChanged(object sender, PropertyChangedEventArgs e)
        {
            acModelChanged(e, _model, this);
        }

        /// <summary>
        /// Read from the registry on every access, with true when the
        /// "Editor"/"ChangeContentWithDlg" entry is absent.
        /// </summary>
        internal bool IsChangeValueWithDialog => RegistryHelper.GetTypedValue<bool>("Editor", "ChangeContentWithDlg", true);

        /// <summary>
        /// Opens a value dialog for the row and writes the entered value, reopening the dialog
        /// after an invalid or out-of-range entry until the user cancels or a write succeeds.
        /// </summary>
        public void ChangeValueWithDialog(ObservableWatch observableWatch)
        {
            // No dialog while input is locked in the settings.
            if (_model.Settings.LockInput)
                return;

            // A resolved bit with full access gets no dialog and is handled elsewhere.
            if (observableWatch.Resolved && observableWatch.ResolvedVar.Type != null && observableWatch.ResolvedVar.Type.IsBit() && observableWatch.ResolvedVar._enAccess == AccessMode.All)
                return;

            while (true)
            {
                // A forced type other than "auto" names the type in error messages; otherwise the
                // row's own type does.
                var typeStr = (!string.IsNullOrEmpty(observableWatch.ForcedType) && observableWatch.ForcedType != "auto") ? observableWatch.ForcedType : observableWatch.Type;

                // The dialog size is given at 96 DPI and scaled by the screen DPI: at 144 DPI,
                // 300x120 becomes 450x180.
                double dpiX = 96;
                double dpiY = 96;
                System.Drawing.Graphics gfx = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                if (gfx != null)
                {
                    dpiX = gfx.DpiX;
                    dpiY = gfx.DpiY;
                }

                var valueDialog = new ValueDialogView(new ValueViewModel(observableWatch));
                valueDialog.ShowDialog(null, new System.Drawing.Size((int)(300.0 * dpiX / 96), (int)(120.0 * dpiY / 96)));
                if (valueDialog.DialogOkPressed)
                {
                    // The write reports its problems through the two flags; either one shows a
                    // message and loops back to the dialog.
                    observableWatch.WriteValue(valueDialog.NewValue, out bool isInvalid, out bool exceedsMinMax);

                    if (isInvalid)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Resources.ValueEnteredIsntValid, typeStr), ApplicationInfo.ApplicationName);
                        continue;
                    }
                    else if (exceedsMinMax)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Resources.ValueEnteredExceedsMinMax, typeStr), ApplicationInfo.ApplicationName);
                        continue;
                    }
                }

                break;
            }

        }

        /// <summary>
        /// Step memory for plus and minus; _lastPlusMinusTicks stamps the end of the previous step
        /// so a quick repeat can be told apart.
        /// </summary>
        int _inc = 0;
        int _dec = 0;
        int _lastPlusMinusTicks = Environment.TickCount;
        string _lastReadValue = string.Empty;

        /// <summary>
        /// Callback for ctrl/shift + plus at live view row (DataGridControl_PreviewKeyDown)
        /// </summary>
        /// <param name="currentItem">Focused live view row</param>
        /// <param name="e">Event args for current key press event</param>
        /// <param name="fieldName">Name of current row or cell</param>
        /// <param name="bShift">shift pressed</param>
        /// <param name="bCtrl">ctrl pressed</param>
        public bool OnPlusPressed(object currentItem, KeyEventArgs e, string fieldName, bool bShift, bool bCtrl)
        {
            // Plain plus, without Ctrl or Shift, is left to the normal key handling and reported
            // as handled by returning true.
            if (!bShift && !bCtrl)
                return true;

            // A null item gives false; the cast expects an ObservableWatch.
            var watch = (ObservableWatch)currentItem;

            if (watch == null)
                return false;

            // Returns false only when the row is unresolved or has a non-numeric name and the
            // focus is in neither the Value nor the Name cell.
            if ((!watch.Resolved || !Int32.TryParse(watch.Name, out _)) && fieldName != "Value" && fieldName != "Name")
                return false;

            _lastReadValue = watch.Value;

            // Passing arguments to UnitUpDown control.
            var multipl = bShift && bCtrl ? 100 : bCtrl ? 10 : 1;

            // A repeat within 175 ms of the previous step writes from the value read just before;
            // a slower press goes through the bit-value check below.
            if ((Environment.TickCount - _lastPlusMinusTicks) < 175)
            {
                if (fieldName == "Name")
                {
                    // A numeric name acts as an index and is stepped: Ctrl+Plus on "1000" gives
                    // "1010", Ctrl+Shift+Plus gives "1100".
                    if (uint.TryParse(watch.Name, out uint index))
                        watch.Name = (index + multipl).ToString();
                    e.Handled = true;
                }
                else
                {
                    // In binary format the step applies to the selected bit; otherwise -1 means
                    // the whole value.
                    watch.WriteValue(_lastReadValue, out bool isInvalid, out bool exceedsMinMax, multipl, watch.ValueFormat == ValueFormatType.Binary ? watch.BinEditBitNo : -1);
                    _inc = 0;
                }
            }
            else
            {
                if (fieldName == "Name")
                {
                    if (uint.TryParse(watch.Name, out uint index))
                        watch.Name = (index + multipl).ToString();
                    e.Handled = true;
                }
                else
                {
                    // A bit forced type already at "1" is not stepped any further.
                    if (watch.ForcedType != "bit" || watch.Value != "1")
                    {
                        _inc = multipl;
                        watch.WriteValue(watch.Value, out bool isInvalid, out bool exceedsMinMax, _inc, watch.ValueFormat == ValueFormatType.Binary ? watch.BinEditBitNo : -1);
                    }
                }
            }

            // Wait a moment so that the evaluating algorithm must reevaluate before resolving
            var waitStartTicks = (Environment.TickCount);
            // Blocks the calling thread for about 333 ms, measured with Environment.TickCount,
            // before the step is stamped.
            while ((Environment.TickCount - waitStartTicks) < 333)
            {
            }

            // The stamp is taken after the wait, so the 175 ms window for the next press starts
            // when this step's wait ends.
            _lastPlusMinusTicks = Environment.TickCount;

            return true;
        }

        /// <summary>
        /// Callback for ctrl/shift + minus at live view row (DataGridControl_PreviewKeyDown)
        /// </summary>
        /// <param name="currentItem">Focused live view row</param>
        /// <param name="e">Event args for current key press event</param>
        /// <param name="fieldName">Name of current row or cell</param>
        /// <param name="bShift">shift pressed</param>
        /// <param name="bCtrl">ctrl pressed</param>
        public bool OnMinusPressed(object currentItem, KeyEventArgs e, string fieldName, bool bShift, bool bCtrl)
        {
            // Same flow as OnPlusPressed with negative steps, but the null-row and field checks
            // run before the modifier check.
            var watch = (ObservableWatch)currentItem;

            if (watch == null)
                return false;

            if ((!watch.Resolved || !Int32.TryParse(watch.Name, out _)) && fieldName != "Value" && fieldName != "Name")
                return false;

            // Without Ctrl or Shift the key is left to the default handling.
            if (!bShift && !bCtrl)
                return true;

            // In the Name cell, a non-numeric name stepped with Shift alone is also left to the
            // default handling.
            if ((!bShift && !bCtrl) || (fieldName == "Name" && !Int32.TryParse(watch.Name, out _)  && !bCtrl))
            {
                return true;
            }

            _lastReadValue = watch.Value;

            // Passing arguments to UnitUpDown control.
            var multipl = bShift && bCtrl ? 100 : bCtrl ? 10 : 1;

            if ((Environment.TickCount - _lastPlusMinusTicks) < 175)
            {
                if (fieldName == "Name")
                {
                    // A numeric name is stepped down: Ctrl+Minus on "1000" gives "990".
                    if (uint.TryParse(watch.Name, out uint index))
                        watch.Name = (index - multipl).ToString();
                    e.Handled = true;
                }
                else
                {
                    watch.WriteValue(_lastReadValue, out bool isInvalid, out bool exceedsMinMax, -multipl, watch.ValueFormat == ValueFormatType.Binary ? watch.BinEditBitNo : -1);
                    _dec = 0;
                }
            }
            else
            {
                if (fieldName == "Name")
                {
                    if (uint.TryParse(watch.Name, out uint index))
                        watch.Name = (index - multipl).ToString();
                    e.Handled = true;
                }
                else
                {
                    // A bit forced type already at "0" is not stepped down any further.
                    if (watch.ForcedType != "bit" || watch.Value != "0")
                    {
                        _dec = -multipl;
                        watch.WriteValue(watch.Value, out bool isInvalid, out bool exceedsMinMax, _dec, watch.ValueFormat == ValueFormatType.Binary ? watch.BinEditBitNo : -1);
                    }
                }
            }

            // Wait a moment so that the evaluating algorithm must reevaluate before resolving
            var waitStartTicks = (Environment.TickCount);
            while ((Environment.TickCount - waitStartTicks) < 333)
            {
            }

            _lastPlusMinusTicks = Environment.TickCount;

            return true;
        }

        /// <summary>
        /// Moves the bit cursor of a binary row and returns whether the caret may move on past the
        /// value; for any other row it returns true.
        /// </summary>
        public bool OnRightLeftPressed(object currentItem, bool leftPressed, bool itemChanged, int caretIndex = -1)
        {
            // When focus moves to a different row, the previous row's bit marker is cleared before
            // the new row is taken.
            if (itemChanged)
            {
                if (_curObservableWatch != null)
                {
                    _curObservableWatch.CurrentBitNumber = string.Empty;
                    _curObservableWatch = null;
                }
            }

            var ow = currentItem as ObservableWatch;
            if (ow != null)
            {
                _curObservableWatch = ow;
                // Only resolved rows shown in binary have a bit cursor; Left moves toward the most
                // significant bit.
                if (ow.ValueFormat == ValueFormatType.Binary && ow.Resolved)
                {
                    bool moveFurther = true;
                    // if direct role+click into bit position we don't want to calculate the next position
                    if (caretIndex == -1)
                        ow.BinEditBitNo = leftPressed ? ow.BinEditBitNo + 1 : ow.BinEditBitNo - 1;  // advance or decrement

                    // Reports the edge before clamping. Example: BitWidth 8 at bit 7 with Left
                    // gives 8, so moveFurther is false and the bit is clamped back to 7.
                    if ((leftPressed && ow.BinEditBitNo > _curObservableWatch.ResolvedVar.BitWidth - 1) || (!leftPressed && ow.BinEditBitNo < 0))
                        moveFurther = false;

                    // Also brings a bit number set directly by a click (caretIndex not -1) into 0
                    // to BitWidth-1.
                    ow.BinEditBitNo = Math.Min(Math.Max(ow.BinEditBitNo, 0), _curObservableWatch.ResolvedVar.BitWidth - 1); // be sure bit pos is in valid range

                    ow.CurrentBitNumber = ow.BinEditBitNo.ToString();

                    return moveFurther;
                }
            }

            return true;
        }

        /// <summary>
        /// Kept for callers that expect it; it does nothing.
        /// </summary>
        public void SetBitEditorCurrentBit()
        {
        }

        /// <summary>
        /// Re-resolves every named row, then rebuilds the update group so polling follows the new
        /// resolved state.
        /// </summary>
        internal void RefreshResolving()
        {
            var collection = from ow in _observableWatches where !string.IsNullOrEmpty(ow.Name) select ow;
            foreach (var w in collection)
            {
                w.RefreshResolving();
            }

            UpdateWatchesValuesBindings();
        }

        #region CurrentObservableWatch
        /// <summary>
        /// Row holding the bit cursor, managed by OnRightLeftPressed; the grid selection is tracked
        /// separately in _currentObservableWatch.
        /// </summary>
        ObservableWatch _curObservableWatch = null;
        ObservableWatch _currentObservableWatch = null;

        /// <summary>
        /// Starts true so selection events during setup are ignored until OnMouseOrKeyDown clears
        /// it.
        /// </summary>
        bool _lockSetCurrentItem = true;

        int _currentIndex = 0;

        /// <summary>
        /// Records the grid's current row and whether a click selects the whole value: not for
        /// binary rows, where single bits are edited.
        /// </summary>
        internal void SetCurrentItem(object currentItem)
        {
            if (_lockSetCurrentItem)
                return;
            _currentObservableWatch = currentItem as ObservableWatch;

            SelectAllOnLButtonUp = _currentObservableWatch != null && _currentObservableWatch.ValueFormat != ValueFormatType.Binary;
            NotifyPropertyChanged("OnSetCurrentItem");
        }

        public ObservableWatch CurrentObservableWatch
        {
            get { return _currentObservableWatch; }
        }

        internal int CurrentIndex
        {
            get { return _currentIndex; }
        }

        internal void SetCurrentIndex(int index)
        {
            _currentIndex = index;
        }

        /// <summary>
        /// First real user input: from now on edits are recorded for undo and selection changes are
        /// tracked.
        /// </summary>
        internal void OnMouseOrKeyDown()
        {
            UndoRedo.UnLock();
            _lockSetCurrentItem = false;
        }

        /// <summary>
        /// Each setter below records a SetPropertyCommand before changing the row, so the change
        /// can be undone; with no current row it does nothing.
        /// </summary>
        internal void SetCurrentValueFormat(ValueFormatType valueFormat)
        {
            if (_currentObservableWatch != null)
            {
                UndoRedo.AddCommand(new SetPropertyCommand(_currentObservableWatch, nameof(_currentObservableWatch.ValueFormat), valueFormat));
                _currentObservableWatch.ValueFormat = valueFormat;
            }
        }

        internal ValueFormatType GetCurrentValueFormat()
        {
            return _currentObservableWatch != null ? _currentObservableWatch.ValueFormat : ValueFormatType.Default;
        }

        internal void SetCurrentValueIndirect(bool indirect = true)
        {
            if (_currentObservableWatch != null)
            {
                UndoRedo.AddCommand(new SetPropertyCommand(_currentObservableWatch, nameof(_currentObservableWatch.Indirect), indirect));
                _currentObservableWatch.Indirect = indirect;
            }
        }

        internal bool GetCurrentValueIndirect()
        {
            return _currentObservableWatch != null ? _currentObservableWatch.Indirect : false;
        }

        internal void SetCurrentValueTimer(bool timer = true)
        {
            if (_currentObservableWatch != null)
            {
                UndoRedo.AddCommand(new SetPropertyCommand(_currentObservableWatch, nameof(_currentObservableWatch.Timer), timer));
                _currentObservableWatch.Timer = timer;
            }
        }

        internal bool GetCurrentValueTimer()
        {
            return _currentObservableWatch != null ? _currentObservableWatch.Timer : false;
        }

        internal string GetCurrentName()
        {
            return _currentObservableWatch != null ? _currentObservableWatch.Name : "";
        }

        /// <summary>
        /// These checks need a resolved current row with a known type; an unresolved or missing row
        /// gives false.
        /// </summary>
        internal bool IsCurrentValueInt()
        {
            return _currentObservableWatch != null
                && _currentObservableWatch.Resolved
                && _currentObservableWatch.ResolvedVar.Type != null
                && _currentObservableWatch.ResolvedVar.Type.IsInteger();
        }

        internal bool IsCurrentValueInt64()
        {
            return _currentObservableWatch != null
                && _currentObservableWatch.Resolved
                && _currentObservableWatch.ResolvedVar.Type != null
                && _currentObservableWatch.ResolvedVar.Type.Is64BitInteger();
        }

        /// <summary>
        /// Decided by the displayed type name rather than by the resolved type.
        /// </summary>
        internal bool IsCurrentValueDouble()
        {
            return _currentObservableWatch != null
                && _currentObservableWatch.Resolved
                && _currentObservableWatch.ResolvedVar.Type != null
                && _currentObservableWatch.DisplayType == "double";
        }

        /// <summary>
        /// Opens the source file at the definition of the current row's name. Slashes are removed
        /// from the name first, and nothing happens unless both the file index and the line are
        /// known.
        /// </summary>
        internal void GoToDefinitionOf()
        {
            if (Variables.ResolveToken(GetCurrentName().Replace("/", ""), ProjectConfig, "", "", false, out var tokenProperties, out _))
            {
                if (tokenProperties.GoToDefinitionFileIndex != -1)
                    if (tokenProperties.GoToDefinitionLine != -1)
                    {
                        var symbols = Common.Services.ServiceProvider.Get<Common.Services.Interfaces.ISymbolService>().ProjectSymbols(ProjectConfig);
                        if (symbols != null)
                        {
                            var defaultFilename = symbols.GetFile(tokenProperties.GoToDefinitionFileIndex);
                            if (!string.IsNullOrEmpty(defaultFilename))
                            {
                                // Remove a trailing _ from the filename
                                if (defaultFilename.EndsWith("_")) defaultFilename = defaultFilename.Substring(0, defaultFilename.Length - 1);
                                // The navigation target keeps the same slash-free name as the one
                                // resolved above.
                                _model.OpenDocumentGotoLine(defaultFilename, tokenProperties.GoToDefinitionLine, GetCurrentName().Replace("/", ""));
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Inserts an empty row above the given row handle, or above the current row when none is
        /// given, or at the top when there is no current row.
        /// </summary>
        internal void InsertVariable(int focusedRowHandle = -1)
        {
            int index = focusedRowHandle;
            // A current row not found in the collection gives -1, so nothing is inserted below.
            if (index == -1)
                index = _currentObservableWatch != null ? _observableWatches.IndexOf(_currentObservableWatch) : 0;

            if (index != -1)
            {
                _observableWatches.Insert(Math.Max(0, index), new ObservableWatch(ObservableWatch.CreateNewGridRowId(), new Model.Watch(), _model, this, TheThread));

                NotifyPropertyChanged("CalculateVisibleRows");
                NotifyPropertyChanged("SelectCurrentLine");
                _model.SetModified(true);
            }

            // Raised even when nothing was inserted, so the view always re-selects.
            NotifyPropertyChanged("SelectItem");
        }

        internal void GoToSource()
        {
            if (_model.Online && _currentObservableWatch != null && !string.IsNullOrEmpty(_currentObservableWatch.TaskFile))
            {
                int line = Math.Max(1, _currentObservableWatch.TaskLine);
                _model.OpenDocumentGotoLine(_currentObservableWatch.TaskFile, line, "");
            }
        }

        /// <summary>
        /// These task commands use the current row's TaskId and expect a current row to be set.
        /// </summary>
        internal void RestartTask()
        {
            _model.RestartTask(_currentObservableWatch.TaskId);
        }

        internal void BreakTask()
        {
            _model.BreakTask(_currentObservableWatch.TaskId);
        }

        internal void ContinueTask()
        {
            _model.ContinueTask(_currentObservableWatch.TaskId);
        }
        #endregion

        /// <summary>
        /// Forwards to the model, which decides how to open the file.
        /// </summary>
        public void TryOpenFile(string filename)
        {
            _model.TryOpenFile(filename);
        }

        /// <summary>
        /// opens LiveView properties dialog
        /// </summary>
        internal void ShowPropertiesDialog() 
        {
            // Copies the settings into a dialog view model, shows it, and on OK copies them back
            // and reapplies them, including column scaling for a font size change.
            LiveViewPropertiesViewModel liveViewPropertiesVm = new LiveViewPropertiesViewModel(_model);
            liveViewPropertiesVm.UpdateInterval = (int)_model.Settings.UpdateInterval;
            liveViewPropertiesVm.EnableUpdate = _model.Settings.Active;
            liveViewPropertiesVm.LockInput = _model.Settings.LockInput;
            liveViewPropertiesVm.UpdateProperties = _model.Settings.UpdateProperties;
            liveViewPropertiesVm.AutoResolveRowsWithErrors = _model.Settings.ResolveErrorRows;
            liveViewPropertiesVm.AutoResolveRowsWithPointers = _model.Settings.ResolvePointerRows;
            liveViewPropertiesVm.Alignment = _model.Settings.AlignContentCol;
            liveViewPropertiesVm.FontSize = _model.Settings.FontSize;
            liveViewPropertiesVm.MaxStructuralElements = _model.Settings.MaxStructuralElements;

            // Same DPI scaling as the value dialog: 425x375 at 96 DPI becomes about 531x468 at 120
            // DPI.
            double dpiX = 96;
            double dpiY = 96;
            System.Drawing.Graphics gfx = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
            if(gfx != null)
            {
                dpiX = gfx.DpiX;
                dpiY = gfx.DpiY;
            }

            LiveViewPropertiesDialog liveViewPropertiesDialog = new LiveViewPropertiesDialog(liveViewPropertiesVm);
            liveViewPropertiesDialog.ShowDialog(null, new System.Drawing.Size((int)(425.0 * dpiX / 96), (int)(375.0 * dpiY / 96)));

            if (liveViewPropertiesDialog.DialogOkPressed)
            {
                // A negative interval from the dialog is ignored and the old one is kept.
                if (liveViewPropertiesVm.UpdateInterval >= 0)
                    _model.Settings.UpdateInterval = (uint)liveViewPropertiesVm.UpdateInterval;
                _model.Settings.Active = liveViewPropertiesVm.EnableUpdate;
                _model.Settings.LockInput = liveViewPropertiesVm.LockInput;
                _model.Settings.UpdateProperties = liveViewPropertiesVm.UpdateProperties;
                _model.Settings.ResolveErrorRows = liveViewPropertiesVm.AutoResolveRowsWithErrors;
                _model.Settings.ResolvePointerRows = liveViewPropertiesVm.AutoResolveRowsWithPointers;
                _model.Settings.AlignContentCol = liveViewPropertiesVm.Alignment;
                // The old font size is saved before it is overwritten, so FontSizeFactor can give
                // the ratio new/old.
                _lastFontSize = _model.Settings.FontSize;
                _model.Settings.FontSize = liveViewPropertiesVm.FontSize;
                _model.Settings.MaxStructuralElements = liveViewPropertiesVm.MaxStructuralElements;
                _model.SetModified(true);

                // Settings are applied before the column scaling, so FontSize already returns the
                // new size.
                ApplySettings();
                ApplyFontFactor();
            }
        }

        /// <summary>
        /// Pushes the settings onto the view and every row: alignment, disabled state and property
        /// updates. It then rebuilds the update group so the Active setting takes effect.
        /// </summary>
        internal void ApplySettings()
        {
            AlignmentValueCol = _model.Settings.AlignContentCol == Settings.contentAlignRight ? "Right" : "Left";

            foreach (ObservableWatch owi in _observableWatches)
            {
                // Disabling updates also blanks the displayed values, so no stale readings remain.
                owi.Disabled = !_model.Settings.Active;
                if (owi.Disabled) owi.Value = string.Empty;

                owi.PropertyDisabled = !_model.Settings.UpdateProperties;
            }

            UpdateWatchesValuesBindings();

            NotifyPropertyChanged(nameof(FontSize));
        }

        /// <summary>
        /// Font size before the last dialog change; only ShowPropertiesDialog sets it.
        /// </summary>
        double _lastFontSize;
        /// <summary>
        /// Ratio of the new font size to the one before the dialog: 12 to 15 gives 1.25.
        /// </summary>
        internal double FontSizeFactor()
        {
            return FontSize / _lastFontSize;
        }

        /// <summary>
        /// Each assignment goes through the width setters, which write back into the model and mark
        /// it modified.
        /// </summary>
        internal void ApplyColumnWidths()
        {
            WidthFavorite = _model.Columns.ColumnWidthFavorite;
            WidthName = _model.Columns.ColumnWidthName;
            WidthForceType = _model.Columns.ColumnWidthForceType;
            WidthType = _model.Columns.ColumnWidthType;
            WidthValue = _model.Columns.ColumnWidthContent;
            WidthRegNumber = _model.Columns.ColumnWidthRegNumber;
            WidthComment = _model.Columns.ColumnWidthComment;
        }

        /// <summary>
        /// Font changed....
        /// </summary>
        internal void ApplyFontFactor()
        {
            // Scales each stored width by the font ratio and stores the result through the setter:
            // 100 at factor 1.25 becomes 125. The new widths then become the base for the next
            // change.
            WidthFavorite = _model.Columns.ColumnWidthFavorite * FontSizeFactor();
            WidthName = _model.Columns.ColumnWidthName * FontSizeFactor();
            WidthForceType = _model.Columns.ColumnWidthForceType * FontSizeFactor();
            WidthType = _model.Columns.ColumnWidthType * FontSizeFactor();
            WidthValue = _model.Columns.ColumnWidthContent * FontSizeFactor();
            WidthRegNumber = _model.Columns.ColumnWidthRegNumber * FontSizeFactor();
            WidthComment = _model.Columns.ColumnWidthComment * FontSizeFactor();
        }

        /// <summary>
        /// Only flips the model flag; the model's change notification then updates the brush and
        /// visible rows through acModelChanged.
        /// </summary>
        internal void ToggleEnableFavoritesButton()
        {
            _model.IsFavoriteFilterActive = !_model.IsFavoriteFilterActive;
        }

        /// <summary>
        /// Builds a JSON array with one object per row, holding its 0-based row, name and display
        /// type, e.g. {"row": 0, "name": "speed", "type": "int"}. Names and types are inserted as
        /// they stand.
        /// </summary>
        public string ToJSONString()
        {
            StringBuilder json = new StringBuilder();
            json.AppendLine("[");
            int i = 0;
            foreach (var item in _observableWatches)
            {
                if (i > 0) json.AppendLine(",");
                json.Append("  {");
                // Row numbers here start at 0, unlike the 1-based rows in the find results.
                json.Append($"\"row\": {i},");
                json.Append("    \"name\": \"" + item.Name + "\",");
                json.Append("    \"type\": \"" + item.DisplayType + "\"");
                json.Append("  }");
                i++;
            }

            json.AppendLine();
            json.Append("]");

            return json.ToString();
        }

        /// <summary>
        /// Update group handed to the cyclic updater: it holds the value update items of the chosen
        /// rows and routes those rows' writes through its connection.
        /// </summary>
        private class LiveViewUpdateGroup : IJetUpdateGroup
        {
            #region IJetUpdateGroup implementation

            /// <summary>
            /// Item list, locked by its own monitor when items are exchanged or removed.
            /// </summary>
            readonly IList<IJetUpdateItem> _items = new List<IJetUpdateItem>();

            public bool Disabled { get; set; } = false;

            public bool Optimize { get; set; } = false;

            public uint UpdateDivider { get; set; } = 0;

            /// <summary>
            /// Takes only rows that have a ValueUpdateItem and points each such row's write handler
            /// at this group, so values edited in the grid are written through this connection.
            /// </summary>
            public LiveViewUpdateGroup(IEnumerable<IObservableWatch> observableWatches, IJet32Connection jet32Connection, uint updateIntervalMs, string name = "LiveView update group")
            {
                _jet32Connection = jet32Connection;

                foreach (IObservableWatch owi in observableWatches)
                {
                    if (owi.ValueUpdateItem == null)
                        continue;

                    owi.ValueWriteHandler = WriteValue;
                    _items.Add(owi.ValueUpdateItem);
                }

                Name = name;
                // The uint interval is stored as int for the interface.
                UpdateIntervalMs = (int)updateIntervalMs;
            }

            public string Name { get; }

            public int UpdateIntervalMs { get; set; }

            #region Write value

            /// <summary>
            /// Connection whose Context is used for writes and whose CyclicUpdate is used in
            /// RemoveFromUpdateGroups.
            /// </summary>
            readonly IJet32Connection _jet32Connection;

            /// <summary>
            /// Handler for write value for automatic generated input dialog
            /// </summary>
            /// <param name="variable"></param>
            /// <param name="value"></param>
            /// <param name="forcedAccess"></param>
            /// <param name="forcedType"></param>
            public void WriteValue(Variable variable, Value value, AccessMode forcedAccess = AccessMode.ReadWrite | AccessMode.UserToPlc, SymbolType forcedType = SymbolType.Auto)
            {
                // Writes straight through the connection context; the defaults give read-write,
                // user-to-controller access and automatic type.
                Jet32Value.WriteValue(variable, _jet32Connection.Context, value, forcedAccess, forcedType);
            }

            #endregion

            /// <summary>
            /// A null oldItem appends newItem; otherwise every occurrence of oldItem is replaced,
            /// and an unknown oldItem changes nothing.
            /// </summary>
            public void ExchangeUpdateItem(IJetUpdateItem oldItem, IJetUpdateItem newItem)
            {
                lock (_items)
                {
                    // For adding new items !!
                    if (oldItem == null)
                    {
                        _items.Add(newItem);
                        return;
                    }

                    // All matches are replaced, not just the first.
                    for (int i = 0; i < _items.Count; i++)
                    {
                        if (_items[i] == oldItem)
                            _items[i] = newItem;
                    }
                }
            }

            /// <summary>
            /// A null item is ignored; otherwise the first equal entry is removed, if present.
            /// </summary>
            public void RemoveUpdateItem(IJetUpdateItem item)
            {
                lock (_items)
                {
                    if (item != null)
                    {
                        _items.Remove(item);
                        return;
                    }
                }
            }

            /// <summary>
            /// Unregisters through the connection's cyclic updater; nothing happens when the group
            /// has no connection.
            /// </summary>
            public void RemoveFromUpdateGroups()
            {
                _jet32Connection?.CyclicUpdate.RemoveGroup(this);
            }

            /// <summary>
            /// Exposes the live list itself, not a copy.
            /// </summary>
            public ICollection<IJetUpdateItem> Items { get { return _items; } }

            /// <summary>
            /// Readable label for debugging, e.g. "LiveView update group (#12 items)".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} (#{1} items)", Name, _items.Count);
            }
            #endregion
        }
    }
}
