/*
 * Static helpers for searching the WPF visual tree. They find a DataGrid cell by row and column
 * index, the nearest ancestor of a given type, and the first descendant of a given type. GetCell
 * uses FindVisualChild to locate the row's cells presenter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Solnolia.Controls.WPF
{
    public class VisualTreeHelpers
    {
        /// <summary>
        /// Returns null when the row has no generated container, for example a row scrolled out of
        /// view under virtualization. A cell that is not yet generated is looked up again after
        /// ScrollIntoView.
        /// </summary>
        public static DataGridCell GetCell(DataGrid dataGrid, int row, int column) 
        {
            if (dataGrid.ItemContainerGenerator.ContainerFromIndex(row) is DataGridRow rowContainer) 
            {
                DataGridCellsPresenter presenter = FindVisualChild<DataGridCellsPresenter>(rowContainer);
                if (presenter == null) 
                {
                    // Applying the template builds the row's visual children, so the presenter can
                    // be found on the second try.
                    rowContainer.ApplyTemplate();
                    presenter = FindVisualChild<DataGridCellsPresenter>(rowContainer);
                }

                if (presenter != null) 
                {
                    DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    if (cell == null) 
                    {
                        dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
                        cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    }
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// The starting element is tested first and is returned if it is already a T; the walk ends
        /// with null at the root.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);
            return null;
        }

        /// <summary>
        /// Searches depth-first: each child is tested and then its subtree is searched before the
        /// next sibling. A match deep inside an earlier child therefore wins over a later direct
        /// child, and obj itself is not tested.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is T) 
                {
                    return (T)child;
                }
                var childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }

            return null;
        }
    }
}
