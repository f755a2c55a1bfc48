/*
 * Shows log messages from the hardware configuration's user session in a filtered list with a
 * details pane. Configure subscribes to the session's LoggerMessage event and rebuilds one filter
 * rule per known MCX object; each incoming message is queued onto the panel's dispatcher before it
 * is added to the view model. The list shows the collection's default CollectionView, whose filter
 * reads the panel's checkboxes and the per-object rule checkboxes, and OnFilterChanged re-runs it.
 * Each collection change scrolls to the selected message, or to the newest one, and selecting a
 * message renders its details. Debug menu entries exist only when the debug option is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Solnolia.Controls.Logger;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;
using CheckBox = System.Windows.Controls.CheckBox;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Motion.Logger;


namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
    /// <summary>
    /// Interaction logic for McxLoggerPanel.xaml
    /// </summary>
    public partial class McxLoggerPanel
    {
        private readonly McxLoggerViewModel _viewModel = new McxLoggerViewModel(500);
        private readonly CollectionView _view;

        private IHardwareConfiguration _hwConfig;
        private IUserSession _userSession;
        /// <summary>
        /// Remembers the current selection so that OnCollectionChanged keeps it in view instead of
        /// jumping to new messages; Clear resets it.
        /// </summary>
        private LoggerMessage _selectedMessage = null;
        /// <summary>
        /// Stays null unless debug mode is on, which is why DbgMouseRightButtonUp checks it.
        /// </summary>
        private System.Windows.Controls.ContextMenu dbgContextMenu;

        public McxLoggerPanel()
        {
            InitializeComponent();
            DataContext = _viewModel;
            lvMessages.ItemsSource = _viewModel.Messages;

            // The default view is shared by every binding to the same collection, so setting
            // Filter here decides which messages lvMessages shows.
            _view = (CollectionView)CollectionViewSource.GetDefaultView(lvMessages.ItemsSource);
            _view.Filter = UserFilter;

            _viewModel.Messages.CollectionChanged += OnCollectionChanged;

            DbgInitializeContextMenu();
        }

        /// <summary>
        /// Switches the hosting HwndTarget to software rendering; if the control has no
        /// presentation source yet, or its target is not an HwndTarget, nothing changes.
        /// </summary>
        private void AvoidRenderingIssuesOfHostedWpfControl(object sender, RoutedEventArgs e)
        {
            var source = PresentationSource.FromVisual(this);
            if (source != null)
            {
                var target = source.CompositionTarget as System.Windows.Interop.HwndTarget;
                if (target != null)
                {
                    // backward redirection
                    target.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// Configure may be called again with another configuration: the old session's handler is
        /// removed first so messages are not delivered twice, and the filter rules are cleared
        /// before they are rebuilt. hwConfig must not be null, because hwConfig.UserSession is read
        /// from it without a check.
        /// </summary>
        public void Configure(IHardwareConfiguration hwConfig)
        {
           
            _hwConfig = hwConfig;
            
            if (_userSession != null)
            {
                _userSession.LoggerMessage -= OnMessageReceived;
            }

            _userSession = hwConfig.UserSession;
            
            if (_userSession != null)
            {
                _userSession.LoggerMessage += OnMessageReceived;
            }

            IDictionary<McxObjectUID, string> knownObjects = McxLoggerUtilities.NameMapProvider.GetHardwareConfigNameMap(hwConfig);
            
            _viewModel.ClearFilterRules();
            
            foreach (var mcxObject in knownObjects.Keys)
            {
                // Each lambda captures that iteration's mcxObject, since a foreach variable is a
                // fresh variable per iteration, and it matches only McxLoggerMessage instances
                // whose McxObject equals it.
                LoggerFilterRule rule = new LoggerFilterRule(
                    name: knownObjects[mcxObject],
                    filter: (loggerMessage) =>
                    {
                        var mcxMessage = loggerMessage as McxLoggerMessage;
                        return mcxMessage != null && Equals(mcxMessage.McxObject, mcxObject);
                    });
                
                _viewModel.AddFilterRule(rule);
            }
        }

        /// <summary>
        /// BeginInvoke queues the add on the panel's dispatcher and returns at once, so the view
        /// model's collection is only changed on that dispatcher's thread.
        /// </summary>
        private void OnMessageReceived(object sender, LoggerEventArgs args)
        {
            Action action = () =>
            {
                _viewModel.Add(args.Message);
            };
            
            this.Dispatcher.BeginInvoke(action); 
        }

        public LoggerViewModel ViewModel => _viewModel;

        /// <summary>
        /// Source checks and level checks are independent, so a message must pass both. For
        /// example, an MCX error stays visible only if cbMcx and cbError are both checked. Sources
        /// and levels not listed here pass, and so does any item that is not a LoggerMessage.
        /// </summary>
        private bool UserFilter(object item)
        {
            if (item is LoggerMessage msg)
            {
                if (Equals(msg.Source, "MCX")) // McxLoggerMessage
                {
                    if (!cbMcx.IsChecked.GetValueOrDefault())
                        return false;
                }

                if (Equals(msg.Source, "SYSTEM"))
                {
                    if (!cbSystem.IsChecked.GetValueOrDefault())
                        return false;
                }

                if (Equals(msg.Source, "STX-TRACE"))
                {
                    if (!cbTrace.IsChecked.GetValueOrDefault())
                        return false;
                }

                if (msg.Level == LogLevel.Error)
                {
                    if (!cbError.IsChecked.GetValueOrDefault())
                        return false;
                }
                if (msg.Level == LogLevel.Warning)
                {
                    if (!cbWarning.IsChecked.GetValueOrDefault())
                        return false;
                }
                if (msg.Level == LogLevel.Info)
                {
                    if (!cbInfo.IsChecked.GetValueOrDefault())
                        return false;
                }

                // Apply McxObject Filters - BEGIN
                foreach (var filterRule in _viewModel.FilterRules)
                {
                    // ContainerFromItem returns null when no container has been generated for the
                    // rule, for example while the filter list is not rendered. Such a rule is
                    // skipped, and it never hides a message.
                    var listViewItem = (ListViewItem)lvMcxFilters.ItemContainerGenerator.ContainerFromItem(filterRule);
                    if (listViewItem != null)
                    {
                        // The first CheckBox found breadth-first inside the rule's list item is
                        // treated as that rule's on/off switch.
                        var checkBox = FindVisualChildren<CheckBox>(listViewItem).FirstOrDefault();

                        if (checkBox != null)
                        {
                            // Suppress if the LoggerFilterRule is disabled (checkbox unchecked) and it passed the Filter predicate 
                            if (!checkBox.IsChecked.GetValueOrDefault() && filterRule.Filter(msg))
                            {
                                return false;
                            }
                        }
                    }
                }
                // Handle McxObject Filters - END
            }

            return true;
        }

        /// <summary>
        /// Because this is an iterator method, the null check runs only when enumeration starts,
        /// not at the call. Results are produced lazily, nearest levels first.
        /// </summary>
        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            /*
             * Breadth-first search
             */
            var queue = new Queue<DependencyObject>(new[] { parent });

            while (queue.Any())
            {
                var reference = queue.Dequeue();

                var count = VisualTreeHelper.GetChildrenCount(reference);
                for (var i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(reference, i);

                    if (child is T t)
                        yield return t;

                    // Matches are enqueued too, so a T nested inside another T is also yielded.
                    queue.Enqueue(child);
                }
            }
        }

        private void OnFilterChanged(object sender, RoutedEventArgs e)
        {
            // The null check covers calls made before the constructor assigns _view, such as
            // checkbox events raised while InitializeComponent runs.
            _view?.Refresh();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Uses the last item of the unfiltered Messages collection, not the last visible row.
            var selected = _selectedMessage ?? _viewModel.Messages.LastOrDefault();

            if (selected != null)
                lvMessages.ScrollIntoView(selected);
        }

        private void Clear(object sender, RoutedEventArgs e)
        {
            // The selection is reset first so that the auto-scroll after clearing targets the
            // newest message; the session history is then cleared, and finally the view model.
            _selectedMessage = null;
            _userSession?.ClearLogEventHistory();
            _viewModel.Clear();
        }

        /// <summary>
        /// Rebuilds the details document on every selection change, so deselecting leaves it empty.
        /// A rendered user command takes precedence over plain Details text; a message with neither
        /// also shows an empty pane.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _selectedMessage = lvMessages.SelectedItem as LoggerMessage;
            
            var para = new Paragraph();
            
            txtBlockDetails.Document = new FlowDocument(para);
            // A fixed page width of 1000 lets long detail lines extend beyond the control's width
            // instead of wrapping at it.
            txtBlockDetails.Document.PageWidth = 1000;
            
            InlineCollection inlines = para.Inlines;

            if (_selectedMessage != null)
            {
                var mcxMsg = _selectedMessage as McxLoggerMessage;

                if (mcxMsg != null
                    && mcxMsg.UserCmd != null)
                {
                    McxLoggerUtilities.UserCommandDetailsRenderer.RenderUserCommand(inlines, mcxMsg.UserCmd);
                    return;
                }

                if (!string.IsNullOrEmpty(_selectedMessage.Details))
                {
                    inlines.Add(new Run(_selectedMessage.Details));
                    return;
                }
            }
        }


        #region Debug
        /// <summary>
        /// Each checkable item mirrors one static TestSettings flag or the visibility of the MCX
        /// filter panel: its initial check state is read from that setting, and toggling the item
        /// writes the setting back.
        /// </summary>
        private void DbgInitializeContextMenu()
        {
            if (SpecialOptions.Motion.Eval.Mcx3LoggerDebugMode == false)
            {  
                return;
            }

            dbgContextMenu = new System.Windows.Controls.ContextMenu();
            
            var menuItem0 = new System.Windows.Controls.MenuItem();
            menuItem0.Header = "Add Test Messages";
            menuItem0.Click += (obj, args) =>
            {
                // The test messages are materialised with ToList before any of them is added.
                var testMessages = TestData.GetTestLoggerMessages(_hwConfig).ToList();
                foreach (var testMessage in testMessages)
                {
                    _viewModel.Add(testMessage);
                }
            };
            dbgContextMenu.Items.Add(menuItem0);
            
            var menuItem1 = new System.Windows.Controls.MenuItem();
            menuItem1.Header = "API-Style UserCmd Details";
            menuItem1.IsCheckable = true;
            menuItem1.IsChecked = TestSettings.USERCMD_DETAILS_API_STYLE;
            menuItem1.Checked += (obj, args) =>
            {
                TestSettings.USERCMD_DETAILS_API_STYLE = true;
            };
            menuItem1.Unchecked += (obj, args) =>
            {
                TestSettings.USERCMD_DETAILS_API_STYLE = false;
            };
            dbgContextMenu.Items.Add(menuItem1);
            
            var menuItem2 = new System.Windows.Controls.MenuItem();
            menuItem2.Header = "Extended Parameter Info";
            menuItem2.IsCheckable = true;
            menuItem2.IsChecked = TestSettings.TEST_EXTENDED_PARAM_INFO;
            menuItem2.Checked += (obj, args) =>
            {
                TestSettings.TEST_EXTENDED_PARAM_INFO = true;
            };
            menuItem2.Unchecked += (obj, args) =>
            {
                TestSettings.TEST_EXTENDED_PARAM_INFO = false;
            };
            dbgContextMenu.Items.Add(menuItem2);
            
            var menuItem3 = new System.Windows.Controls.MenuItem();
            menuItem3.Header = "MCX specific Filters";
            menuItem3.IsCheckable = true;
            menuItem3.IsChecked = svMcxFilter.Visibility == Visibility.Visible;
            menuItem3.Checked += (obj, args) =>
            {
                svMcxFilter.Visibility = Visibility.Visible;
            };
            menuItem3.Unchecked += (obj, args) =>
            {
                // Hidden keeps the filter panel's layout space reserved, unlike Collapsed.
                svMcxFilter.Visibility = Visibility.Hidden;
            };
            dbgContextMenu.Items.Add(menuItem3);

            var menuItemJsonData = new System.Windows.Controls.MenuItem();
            menuItemJsonData.Header = "Extended Details (JSON)";
            menuItemJsonData.IsCheckable = true;
            menuItemJsonData.IsChecked = TestSettings.EXTENDED_DETAILS_JSON;
            menuItemJsonData.Checked += (obj, args) =>
            {
                TestSettings.EXTENDED_DETAILS_JSON = true;
            };
            menuItemJsonData.Unchecked += (obj, args) =>
            {
                TestSettings.EXTENDED_DETAILS_JSON = false;
            };
            dbgContextMenu.Items.Add(menuItemJsonData);
        }

        private void DbgMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (dbgContextMenu != null)
            {
                dbgContextMenu.IsOpen = true;
            }
        }
        #endregion
        
        /// <summary>
        /// Opens the configuration dialog 100 units right of and below the panel's screen position,
        /// owned by the panel's window. ShowDialog blocks until the dialog closes.
        /// </summary>
        private void OnOpenConfigDialog(object sender, RoutedEventArgs e)
        {
            var configPanel = new McxLoggerConfigPanel();
            configPanel.SetHardwareConfig(_hwConfig);
            
            // Open as modal window
            var parentPosition = this.PointToScreen(new Point(0,0));
            var modalWindow = new System.Windows.Window
            {
                Content = configPanel,
                Top = (parentPosition.Y + 100),
                Left = (parentPosition.X + 100),
                Width = 650,
                Height = 450,
                Owner = Window.GetWindow(this)
            };

            modalWindow.Loaded += (obj, args) =>
            {
                // A fresh view model is built from the current _hwConfig each time the dialog
                // loads.
                configPanel.DataContext = McxLoggerConfigViewModel.CreateFromHardwareConfig(_hwConfig);
            };

            modalWindow.ShowDialog(); // block
        }
    }
}
