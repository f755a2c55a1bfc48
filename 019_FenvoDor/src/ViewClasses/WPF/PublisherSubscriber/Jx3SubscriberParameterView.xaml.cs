using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using Solnolia.Controls;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    /// <summary>
    /// Interaktionslogik für Jx3SubscriberParameterView.xaml
    /// </summary>
    public partial class Jx3SubscriberParameterView : WpfUserControl
    {
        public Jx3SubscriberParameterView()
        {
            InitializeComponent();

            // Window behaviour of the hosting WpfUserControl; must be set after the XAML has
            // loaded.
            Resizeable = true;
            RememberLastSize = true;
            DoubleClickMaximizeEnabled = true;
            KeyDown += OnKeyDown;  // accessibility of close window function when pressing escape
            Loaded += OnLoaded;  // to set widths for two datagrids
            Unloaded += OnUnloaded;  // to detach the width handlers again
        }

        /// <summary>
        /// Force close window with the Escape key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyEventArgs"></param>
        private void OnKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            // check for escape key
            if (keyEventArgs.Key == Key.Escape)
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Window title setter
        /// </summary>
        public string WindowTitleSetter
        {
            get {return _windowTitle;}
            set {_windowTitle = value;}
        }

        /// <summary>
        /// Window title as set by the GUI
        /// </summary>
        protected override string WindowTitle
        {
            get { return _windowTitle; }
        }

        /// <summary>
        /// set widths for two datagrids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="EventArgs"></param>
        private void OnLoaded(object sender, EventArgs EventArgs)
        {
            // get width property descriptor
            var Descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));

            // try to set the widths of both dataGrids
            int maxNumColumns = Math.Min(DataGrid1.Columns.Count, DataGrid2.Columns.Count);
            for (int i = 0; i < maxNumColumns; i++)
            {
                // Only ActualWidth is known after layout, so widths are copied once here and then
                // kept in step by the change handlers.
                DataGrid2.Columns[i].Width = DataGrid1.Columns[i].ActualWidth;

                // and set properties to changed values later on
                Descriptor.RemoveValueChanged(DataGrid1.Columns[i], DataGrid1ColumnWidthPropertyChanged);
                Descriptor.AddValueChanged(DataGrid1.Columns[i], DataGrid1ColumnWidthPropertyChanged);
                // Both directions are hooked, so a change in one grid writes the other and can
                // come back; the loop ends once both widths are equal.
                Descriptor.RemoveValueChanged(DataGrid2.Columns[i], DataGrid2ColumnWidthPropertyChanged);
                Descriptor.AddValueChanged(DataGrid2.Columns[i], DataGrid2ColumnWidthPropertyChanged);
            }
        }

        /// <summary>
        /// remove the width handlers of both datagrids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            var Descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
            foreach (DataGridColumn column in DataGrid1.Columns)
            {
                Descriptor.RemoveValueChanged(column, DataGrid1ColumnWidthPropertyChanged);
            }
            foreach (DataGridColumn column in DataGrid2.Columns)
            {
                Descriptor.RemoveValueChanged(column, DataGrid2ColumnWidthPropertyChanged);
            }
        }

        /// <summary>
        /// notify hander for the first datagrid in case a column width has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid1ColumnWidthPropertyChanged(object sender, EventArgs e)
        {
            DataGridColumn column = (sender as DataGridColumn);
            if (column != null)
            {
                // IndexOf only finds columns below maxNumColumns, because only those have handlers
                // registered.
                int index = DataGrid1.Columns.IndexOf(column);
                DataGrid2.Columns[index].Width = column.ActualWidth;
            }
        }

        /// <summary>
        /// notify hander for the second datagrid in case a column width has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid2ColumnWidthPropertyChanged(object sender, EventArgs e)
        {
            DataGridColumn column = (sender as DataGridColumn);
            if (column != null)
            {
                int index = DataGrid2.Columns.IndexOf(column);
                DataGrid1.Columns[index].Width = column.ActualWidth;
            }
        }

        /// <summary>
        /// Allow direct data editing in DataGrid Cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridCellGotFocus(object sender, RoutedEventArgs e)
        {
            // Exact type test, so events coming from a cell's inner elements do not start another
            // edit.
            if (e.OriginalSource.GetType() == typeof(DataGridCell))
            {
                // Starts the edit on the row;
                DataGrid grd = (DataGrid)sender;
                grd.BeginEdit(e);

                DataGridCell dgc = e.OriginalSource as DataGridCell;
                // Focus goes to the first Control in the cell template, so a single click edits
                // the cell.
                Control descendant = GetFirstChildByType<Control>(dgc);
                if (descendant != null)
                {
                    descendant.Focus();
                }
            }
        }

        /// <summary>
        /// Get first child for DataGridCell object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="prop"></param>
        /// <returns></returns>
        private T GetFirstChildByType<T>(DependencyObject prop) where T : DependencyObject
        {
            // Depth first search that returns the first match in visual tree order, or null if
            // none is found.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(prop); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(prop, i);

                if (child != null)
                {
                    T correctlyTyped = child as T;
                    if (correctlyTyped != null)
                    {
                        return correctlyTyped;
                    }

                    T descendent = GetFirstChildByType<T>(child);
                    if (descendent != null)
                    {
                        return descendent;
                    }
                }
            }
            return null;
        }

        #region private data

        private string _windowTitle;
        #endregion
    }
}
