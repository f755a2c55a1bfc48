using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;

namespace Solnolia.Controls
{
    /// <summary>
    /// The compare-and-download dialog ("download all" of the hardware window): lists the files the
    /// file provider hands in, grouped by bus node and group (TreeListView). Also holds the resource-URI
    /// helper of the status and download-constraint converters and the virtual-setup check (TreeListViewItem).
    /// </summary>
    public class CompareAndDownloadDialog : WpfUserControl
    {
        private readonly TreeListView _tree = new TreeListView();

        public CompareAndDownloadDialog()
        {
            Resizeable = true;
            var close = new Button { Content = "Close", MinWidth = 80, Margin = new Thickness(0, 4, 0, 0), HorizontalAlignment = HorizontalAlignment.Right, IsCancel = true };
            close.Click += (sender, e) => CloseForm();
            var panel = new DockPanel { Margin = new Thickness(4) };
            DockPanel.SetDock(close, Dock.Bottom);
            panel.Children.Add(close);
            panel.Children.Add(_tree);
            Content = panel;
        }

        /// <summary>Caption of the dialog.</summary>
        public string Title { get; set; }

        /// <summary>The project and configuration whose files are compared and downloaded.</summary>
        public IProjectContext ProjectContext { get; set; }

        protected override string WindowTitle => Title ?? base.WindowTitle;

        /// <summary>The files to compare and download; the tree shows them at once.</summary>
        public void SetFileProvider(IDownloadFileProvider fileProvider)
        {
            _tree.SetData(fileProvider.GetConfigFileInfos());
        }

        /// <summary>Pack URI of a resource of this assembly, e.g. "Resources/Success.png".</summary>
        internal static Uri GetResourceUri(string relativePath)
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new Uri(@"pack://application:,,,/" + assemblyName + ";component/" + relativePath, UriKind.Absolute);
        }

        /// <summary>
        /// A node reached over the virtual (simulated) interface is ignored by compare and download.
        /// </summary>
        internal static bool IgnoreBecauseOfVirtualSetup(IBusNode busNode)
        {
            return busNode?.ConnectionParam?.SelectedInterface == InterfaceFlagType.Virtual;
        }
    }
}
