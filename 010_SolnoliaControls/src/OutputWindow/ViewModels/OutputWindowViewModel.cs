/*
 * Collects logger messages raised on any thread and shows them in a DevExpress grid in batches,
 * with a cap. Incoming messages go into a concurrent queue, and a 200 ms background
 * DispatcherTimer on the constructing thread drains it. While Run is on, each batch is added to
 * the shown list, folding consecutive repeats into one row and trimming the oldest rows past the
 * limit. While Run is off, batches are parked in a capped buffer that is replayed when Run is
 * switched back on. Selecting any message switches Run off. The grid is captured in its Loaded
 * handler: data updates skip it until then, while the filter toggles, source filter and one color
 * setter need it.
 */
using Controls.OutputWindow.Interfaces;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Controls.Colors;
using Solnolia.Controls.OutputWindow.Views;
using Solnolia.Controls.WPF;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
namespace Solnolia.Controls.OutputWindow.ViewModels
{
    public class OutputWindowViewModel : ViewModelBase

    {
        private static readonly LogLevelToStringConverter logLevelConverter = new LogLevelToStringConverter();
        private ObservableCollection<LoggerMessage> selectedMessages;
        /// <summary>
        /// Static, so each new instance replaces it; lists of earlier instances keep the instance
        /// they added.
        /// </summary>
        private static LoggerMessage emptyMessage;
        /// <summary>
        /// Shown rows: real messages in arrival order followed by one placeholder row of level
        /// LogLevel.NULL, which the code finds by level, not by reference.
        /// </summary>
        private readonly BulkObservableCollection<LoggerMessage> traceMessages = new BulkObservableCollection<LoggerMessage>(); 
        /// <summary>
        /// Buffer filled while Run is off, capped at msgLimit by dropping the oldest entries.
        /// </summary>
        private readonly List<LoggerMessage> fifoList = new List<LoggerMessage>();
        /// <summary>
        /// Maximum number of real messages kept in either list; the placeholder row is not counted.
        /// </summary>
        private readonly int msgLimit;
        /// <summary>
        /// These count shown rows, not occurrences: a repeat folded into an existing row's Count
        /// does not raise them.
        /// </summary>
        private int _errorCount;
        private int _warningCount;
        private int _infoCount;

        private bool _ButtonSettingsIsChecked;

        private bool _ButtonFilterErrorIsChecked = true;
        private bool _ButtonFilterWarningIsChecked = true;
        private bool _ButtonFilterInfoIsChecked = true;
        private bool _RunIsChecked = true;

        /// <summary>
        /// Each operator excludes one level; SetFilters ANDs together those whose toggle is off.
        /// </summary>
        private readonly DevExpress.Data.Filtering.BinaryOperator errorBinaryOperator = new DevExpress.Data.Filtering.BinaryOperator("Level", LogLevel.Error, DevExpress.Data.Filtering.BinaryOperatorType.NotEqual);
        private readonly DevExpress.Data.Filtering.BinaryOperator warningBinaryOperator = new DevExpress.Data.Filtering.BinaryOperator("Level", LogLevel.Warning, DevExpress.Data.Filtering.BinaryOperatorType.NotEqual);
        private readonly DevExpress.Data.Filtering.BinaryOperator infoBinaryOperator = new DevExpress.Data.Filtering.BinaryOperator("Level", LogLevel.Info, DevExpress.Data.Filtering.BinaryOperatorType.NotEqual);

        /// <summary>
        /// Static, so colors are shared by all instances and overwritten by each constructor when
        /// logger settings exist.
        /// </summary>
        private static Color _ErrorColorFG = System.Windows.Media.Colors.Black;
        private static Color _ErrorColorBG = System.Windows.Media.Colors.White;
        private static Color _WarningColorFG = System.Windows.Media.Colors.Black;
        private static Color _WarningColorBG = System.Windows.Media.Colors.White;
        private static Color _InfoColorFG = System.Windows.Media.Colors.Black;
        private static Color _InfoColorBG = System.Windows.Media.Colors.White;

        /// <summary>
        /// Written from any thread by AppendMessage and drained only by the timer tick, so the grid
        /// collections are changed on the dispatcher thread, not the logging thread.
        /// </summary>
        private readonly ConcurrentQueue<LoggerMessage> _pendingMessages = new ConcurrentQueue<LoggerMessage>();
        private readonly Dispatcher dispatcher;
        private readonly DispatcherTimer _flushTimer;
        private GridControl gridControl;

        private readonly IOutputWindowCallback _outputWindowCallback;

        /// <summary>
        /// Cached by position 0 to 3 on first use, so the grid's column order must be level,
        /// timestamp, source, message.
        /// </summary>
        private GridColumn levelCol, timeStampCol, sourceCol, messageCol;

        public OutputWindowViewModel(IOutputWindowCallback outputWindowCallback, int limit = 10000)
        {
            _outputWindowCallback = outputWindowCallback;
            msgLimit = limit;
            dispatcher = Dispatcher.CurrentDispatcher;

            // Background priority lets input and rendering run before a flush. For example, 500
            // messages logged within one interval become one insert and one refresh.
            _flushTimer = new DispatcherTimer(DispatcherPriority.Background, dispatcher)
            {
                Interval = TimeSpan.FromMilliseconds(200)
            };
            _flushTimer.Tick += FlushPendingMessages;
            _flushTimer.Start();


            emptyMessage = new LoggerMessage();
            selectedMessages = new ObservableCollection<LoggerMessage>();
            selectedMessages.CollectionChanged += SelectedMessages_CollectionChanged;
            InitializeLists();
            LoadColorSettings();

            // Subscribed last, after the lists and placeholder exist; messages raised before the
            // first tick wait in the queue.
            UserSessionManager.Instance.LoggerMessage += OnMessageReceived;
        }

        private void LoadColorSettings()
        {
            // Without saved settings, the current static colors (black on white initially) stay as
            // they are.
            if (LoggerSettings.Exists)
            {
                _ErrorColorFG = LoggerSettings.ErrorForeColor.ToMediaColor();
                _ErrorColorBG = LoggerSettings.ErrorBackColor.ToMediaColor();
                _WarningColorFG = LoggerSettings.WarningForeColor.ToMediaColor();
                _WarningColorBG = LoggerSettings.WarningBackColor.ToMediaColor();
                _InfoColorFG = LoggerSettings.InfoForeColor.ToMediaColor();
                _InfoColorBG = LoggerSettings.InfoBackColor.ToMediaColor();
            }
        }

        public ObservableCollection<LoggerMessage> Messages => traceMessages;

        /// <summary>
        /// Resets both lists and all counters, puts the placeholder back and refreshes the three
        /// counter captions; the clear button calls it.
        /// </summary>
        private void InitializeLists()
        {
            fifoList.Clear();
            traceMessages.Clear();

            _errorCount = 0;
            _warningCount = 0;
            _infoCount = 0;

            // Dummy-Zeile am Ende
            traceMessages.Add(emptyMessage);

            NotifyPropertyChanged("ButtonContentErrors");
            NotifyPropertyChanged("ButtonContentWarnings");
            NotifyPropertyChanged("ButtonContentInfos");
        }

        private void OnMessageReceived(object sender, LoggerEventArgs args)
        {
            AppendMessage(args.Message);
        }

        public void AppendMessage(LoggerMessage loggerMessage)
        {
            // Only enqueues, so any thread may call it; the message reaches the grid or buffer at
            // the next tick.
            _pendingMessages.Enqueue(loggerMessage);
        }

        private void FlushPendingMessages(object sender, EventArgs e)
        {
            var batch = new List<LoggerMessage>();

            while (_pendingMessages.TryDequeue(out var msg))
            {
                batch.Add(msg);
            }

            // Called every tick, even with an empty batch, which AddToFifoList ignores.
            AddToFifoList(batch);
        }

        private void AddToFifoList(IEnumerable<LoggerMessage> loggerMessages)
        {
            var messages = loggerMessages.Where(m => m != null).ToList();
            if (messages.Count == 0) return;

            if (RunIsChecked)
                AddToMessageList(messages);
            else
                AddToFiFoList(messages);
        }

        private void AddToFiFoList(IEnumerable<LoggerMessage> loggerMessages)
        {
            fifoList.AddRange(loggerMessages);
            if (fifoList.Count > msgLimit)
            {
                // Example: limit 10000, 9990 buffered and 20 arriving gives 10010, so the oldest
                // 10 are dropped.
                fifoList.RemoveRange(0, fifoList.Count - msgLimit);
            }
        }

        private void AddToMessageList(IEnumerable<LoggerMessage> loggerMessages)
        {
            var inputMessages = loggerMessages.Where(m => m != null).ToList();
            if (inputMessages.Count == 0)
                return;

            bool reusedExisting = false;
            var newMessages = new List<LoggerMessage>();

            // The repeat check starts from the last real row, skipping the placeholder, so a batch
            // can extend a row added by an earlier batch.
            var lastMessage = traceMessages.LastOrDefault(m => m.Level != LogLevel.NULL);

            foreach (var message in inputMessages)
            {
                // Only consecutive repeats fold: level, source, message and details must all match
                // the previous kept message. Example: A, A, B, A after an unrelated row gives rows
                // A (2x), B, A.
                if (lastMessage != null &&
                    lastMessage.Level == message.Level &&
                    Equals(lastMessage.Source, message.Source) &&
                    Equals(lastMessage.Message, message.Message) &&
                    Equals(lastMessage.Details, message.Details))
                {
                    // This changes a row already in the grid, which is why reusedExisting forces
                    // RefreshData later.
                    lastMessage.IncrementCount();
                    reusedExisting = true;
                }
                else
                {
                    newMessages.Add(message);
                    lastMessage = message;
                }
            }

            // A single batch larger than the limit keeps only its newest msgLimit messages.
            if (newMessages.Count > msgLimit)
                newMessages.RemoveRange(0, newMessages.Count - msgLimit);

            BeginGridDataUpdate();

            try
            {
                // Example: limit 10000, 9998 real rows plus the placeholder, and 5 new gives
                // removeCount 3. The three oldest rows go and their counters drop, so the total
                // comes back to exactly 10000.
                int currentCount = traceMessages.Count(m => m.Level != LogLevel.NULL);
                int removeCount = Math.Max(0, currentCount + newMessages.Count - msgLimit);

                // Relies on the placeholder sitting at the end, so the first removeCount rows are
                // real messages.
                for (int i = 0; i < removeCount; i++)
                    DecrementCounter(traceMessages[i].Level);

                traceMessages.RemoveFirst(removeCount);

                // Restores the placeholder if the list was emptied, for example by Clear, so that
                // inserting at Count - 1 lands just before it.
                if (traceMessages.Count == 0 || traceMessages[traceMessages.Count - 1].Level != LogLevel.NULL)
                    traceMessages.Add(emptyMessage); 

                traceMessages.InsertRange(traceMessages.Count - 1, newMessages);

                foreach (var msg in newMessages)
                    IncrementCounter(msg.Level);
            }
            finally
            {
                EndGridDataUpdate();
            }

            // Runs after EndDataUpdate, so the refresh, scroll and sort toggle act on the updated
            // rows.
            UpdateGridAfterBatch(reusedExisting || newMessages.Count > 0);
            NotifyPropertyChanged("ButtonContentErrors");
            NotifyPropertyChanged("ButtonContentWarnings");
            NotifyPropertyChanged("ButtonContentInfos");
        }

        /// <summary>
        /// Before the grid's Loaded handler has run, these are no-ops and only the collection
        /// changes.
        /// </summary>
        private void BeginGridDataUpdate() => gridControl?.BeginDataUpdate();

        private void EndGridDataUpdate() => gridControl?.EndDataUpdate();

        private void UpdateGridAfterBatch(bool refreshData)
        {
            if (gridControl != null)
            {
                if (refreshData)
                {
                    gridControl.RefreshData();
                }

                // Scrolls to the last visible row so the newest entries stay in view.
                int visibleRowCount = gridControl.VisibleRowCount;
                if (visibleRowCount > 0)
                {
                    int lastRowHandle = gridControl.GetRowHandleByVisibleIndex(visibleRowCount - 1);
                    gridControl.View.ScrollIntoView(lastRowHandle);
                }

                // Column cache is filled here or in BSourceFilter_OnItemClick, whichever runs
                // first.
                if (levelCol == null || timeStampCol == null || sourceCol == null || messageCol == null)
                {
                    levelCol = gridControl.Columns[0];
                    timeStampCol = gridControl.Columns[1];
                    sourceCol = gridControl.Columns[2];
                    messageCol = gridControl.Columns[3];
                }
                // force row height reevaluation with DevExpress Grid by sorting the timestamp column two times.
                var sortOrder = timeStampCol.SortOrder;
                timeStampCol.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                timeStampCol.SortOrder = sortOrder;
            }
        }

        private void IncrementCounter(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Error:
                    _errorCount++;
                    break;
                case LogLevel.Warning:
                    _warningCount++;
                    break;
                case LogLevel.Info:
                    _infoCount++;
                    break;
            }
        }

        /// <summary>
        /// Floors at zero; any level other than Error, Warning and Info, including the
        /// placeholder's, changes nothing.
        /// </summary>
        private void DecrementCounter(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Error:
                    _errorCount = Math.Max(0, _errorCount - 1);
                    break;
                case LogLevel.Warning:
                    _warningCount = Math.Max(0, _warningCount - 1);
                    break;
                case LogLevel.Info:
                    _infoCount = Math.Max(0, _infoCount - 1);
                    break;
            }
        }


        /// <summary>
        /// Unlike InitializeLists, this leaves the counters and captions unchanged and adds no
        /// placeholder; the next AddToMessageList call puts the placeholder back.
        /// </summary>
        public void Clear()
        {
            fifoList.Clear();
            traceMessages.Clear();
        }

        // Suppress text of the empty placeholder row
        public void setCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Row != null && e.Row is LoggerMessage message && message.Level == LogLevel.NULL)
            {
                e.DisplayText = "";
                return;
            }
            if (e.Column == timeStampCol)
            {
                if (e.Value is DateTime dateTimeValue)
                {
                    e.DisplayText = dateTimeValue.ToString("yyyy-MM-dd  HH:mm:ss.fff");
                }
            }
            // Folded repeats show their count in the level column: Count 3 gives the converted
            // level text followed by " (3x)".
            if (e.Row is LoggerMessage traceMsg && traceMsg.Count > 1 && e.Column == levelCol)
            {
                var levelFormatted = logLevelConverter.Convert(traceMsg.Level, typeof(LogLevel), null, System.Globalization.CultureInfo.CurrentUICulture);
                var countFormatted = traceMsg.Count > 1 ? $" ({traceMsg.Count}x)" : string.Empty;
                e.DisplayText = $"{levelFormatted} {countFormatted}";
            }
        }

        public string ButtonContentErrors => _errorCount.ToString() + " Errors";
        public string ButtonContentWarnings => _warningCount.ToString() + " Warnings";
        public string ButtonContentInfos => _infoCount.ToString() + " Messages";

        public void MessageListTable_OnLoaded(object sender, RoutedEventArgs e)
        {
            if(sender is GridControl messageListTable)
            {   // Workaround!  initial data binding is not working, capture the View here!  
                this.gridControl = messageListTable;
            }
        }

        public void SelectedMessageDetailsTextEdit_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the source column's filter popup from a toolbar item. It needs the captured grid,
        /// and First throws if no header for the source column is in the visual tree.
        /// </summary>
        public void BSourceFilter_OnItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridControl.View is TableView view)
            {
                if (levelCol == null || timeStampCol == null || sourceCol == null || messageCol == null)
                {
                    levelCol = gridControl.Columns[0];
                    timeStampCol = gridControl.Columns[1];
                    sourceCol = gridControl.Columns[2];
                    messageCol = gridControl.Columns[3];
                }
                var headers = LayoutTreeHelper.GetVisualChildren(gridControl).OfType<GridColumnHeader>();
                var firstMessageHeader = headers.First(h => Equals(h.DataContext, sourceCol));
                // The header creates its popup lazily. This invokes the non-public
                // UpdateColumnFilterPopup(false) by reflection to build it, and does nothing if
                // that method is not found.
                if (firstMessageHeader.ColumnFilterPopup == null)
                    typeof(GridColumnHeader).GetMethod("UpdateColumnFilterPopup", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool) }, null)?.Invoke(firstMessageHeader, new object[] { false });
                firstMessageHeader.ColumnFilterPopup?.ShowPopup();
            }
        }

        public void BClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            InitializeLists();
        }

        public void CloseMFCPopupMenu()
        {
            _outputWindowCallback?.CloseMFCPopupMenu();
            return;
        }
        public string SelectedMessageDetails
        {
            get
            {
                // Details appear only for exactly one selected message; no selection or several
                // give an empty string.
                if (selectedMessages == null || selectedMessages.Count != 1)
                    return "";
                return selectedMessages.First().Details;
            }
        }

        public ObservableCollection<LoggerMessage> SelectedMessages
        {
            get => selectedMessages;
            // Moves the CollectionChanged handler to the new collection so the details text and
            // the auto-pause keep following the selection.
            set
            {
                if (selectedMessages != null)
                    selectedMessages.CollectionChanged -= SelectedMessages_CollectionChanged;
                selectedMessages = value;
                if (selectedMessages != null)
                    selectedMessages.CollectionChanged += SelectedMessages_CollectionChanged;
                NotifyPropertyChanged("SelectedMessages");
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn wir aus dem App-Code die Zeile selektieren.
        /// </summary>
        /// <param name="index">index des datenRows</param>
        /// <returns>der echte Index.</returns>
        public int SelectMessage(int index)
        {
            // The range includes the placeholder: with 4 messages plus the placeholder, index 9 is
            // clamped to 4 and selects the placeholder. Selecting also turns Run off through
            // SelectedMessages_CollectionChanged.
            if (traceMessages.Count == 0)
            {
                return -1;
            }
            if (index > traceMessages.Count - 1)
            {
                index = traceMessages.Count - 1;
            }
            else
            {
                if (index < 0)
                {
                    index = 0;
                }
            }
            selectedMessages.Clear();
            selectedMessages.Add(traceMessages[index]);
            return index;
        }

        private void SelectedMessages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Invoke runs synchronously on the dispatcher thread. Any non-empty selection pauses
            // Run, so new messages go to the buffer instead of the grid. The Clear in RunIsChecked
            // leaves the selection empty and so causes no pause.
            dispatcher.Invoke(() =>
            {
                if (selectedMessages.Count > 0)
                {
                    RunIsChecked = false;
                }
            });
            NotifyPropertyChanged("SelectedMessageDetails");
        }

        private void SetFilters()
        {
            // Starts from no filter and ANDs in one NotEqual term per unchecked level. For
            // example, Errors and Infos unchecked give Level != Error And Level != Info. Needs the
            // captured grid.
            gridControl.FilterCriteria = null;
            if (!_ButtonFilterErrorIsChecked)
                gridControl.FilterCriteria &= errorBinaryOperator;
            if (!_ButtonFilterWarningIsChecked)
                gridControl.FilterCriteria &= warningBinaryOperator;
            if (!_ButtonFilterInfoIsChecked)
                gridControl.FilterCriteria &= infoBinaryOperator;
        }


        public bool IsButtonSettingsVisible => Eval.ActivateManagedDebugWindowSettings;

        public bool ButtonSettingsIsChecked
        {
            get => _ButtonSettingsIsChecked;
            set
            {
                _ButtonSettingsIsChecked = value;
                NotifyPropertyChanged("ButtonSettingsIsChecked");
                NotifyPropertyChanged("DetailsVisibility");
                NotifyPropertyChanged("SettingsVisibility");
            }
        }
        /// <summary>
        /// Hidden, not Collapsed, so the hidden panel keeps its layout space; the two visibilities
        /// are always opposite.
        /// </summary>
        public Visibility DetailsVisibility => ButtonSettingsIsChecked ? Visibility.Hidden : Visibility.Visible;
        public Visibility SettingsVisibility => !ButtonSettingsIsChecked ? Visibility.Hidden : Visibility.Visible;

        public bool ButtonFilterErrorIsChecked
        {
            get => _ButtonFilterErrorIsChecked;
            set
            {
                _ButtonFilterErrorIsChecked = value;
                SetFilters();
            }
        }

        public bool ButtonFilterWarningIsChecked
        {
            get => _ButtonFilterWarningIsChecked;
            set
            {
                _ButtonFilterWarningIsChecked = value;
                SetFilters();
            }
        }

        public bool ButtonFilterInfoIsChecked
        {
            get => _ButtonFilterInfoIsChecked;
            set
            {
                _ButtonFilterInfoIsChecked = value;
                SetFilters();
            }
        }

        public bool RunIsChecked
        {
            get => _RunIsChecked;
            set
            {
                // Turning Run on replays the buffer through AddToMessageList before clearing it,
                // which copies the buffer first. It then clears the selection, which leaves it
                // empty and so does not pause again.
                if (value)
                {
                    AddToMessageList(fifoList);
                    fifoList.Clear();
                    selectedMessages.Clear();
                }
                // Set after the replay; AddToMessageList does not read it.
                _RunIsChecked = value;
                NotifyPropertyChanged("RunIsChecked");
                NotifyPropertyChanged("traceMessages");
                NotifyPropertyChanged("SelectedMessages");
            }
        }


        public static Color ErrorColorFG => _ErrorColorFG;
        public static Color ErrorColorBG => _ErrorColorBG;
        public static Color WarningColorFG => _WarningColorFG;
        public static Color WarningColorBG => _WarningColorBG;
        public static Color InfoColorFG => _InfoColorFG;
        public static Color InfoColorBG => _InfoColorBG;

        /// <summary>
        /// The chooser setters write the shared static fields, so ErrorColorFG and its siblings
        /// report the new value for every instance.
        /// </summary>
        public Color ErrorColorFGColorChooser
        {
            get => _ErrorColorFG;
            set
            {
                _ErrorColorFG = value;
                NotifyPropertyChanged("traceMessages");
            }
        }
        public Color ErrorColorBGColorChooser
        {
            get => _ErrorColorBG;
            set
            {
                _ErrorColorBG = value;
                NotifyPropertyChanged("traceMessages");
            }
        }
        public Color WarningColorFGColorChooser
        {
            get => _WarningColorFG;
            set
            {
                _WarningColorFG = value;
                NotifyPropertyChanged("traceMessages");
            }
        }
        public Color WarningColorBGColorChooser
        {
            get => _WarningColorBG;
            set
            {
                _WarningColorBG = value;
                NotifyPropertyChanged("traceMessages");
            }
        }
        public Color InfoColorFGColorChooser
        {
            get => _InfoColorFG;
            set
            {
                _InfoColorFG = value;
                NotifyPropertyChanged("traceMessages");
            }
        }
        public Color InfoColorBGColorChooser
        {
            get => _InfoColorBG;
            set
            {
                _InfoColorBG = value;
                // Unlike the other chooser setters, this one makes the grid re-apply its default
                // style, so it needs the captured grid.
                gridControl.UpdateDefaultStyle();
            }
        }
    }
}
