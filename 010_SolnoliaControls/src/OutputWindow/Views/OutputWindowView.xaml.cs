/*
 * Code-behind for the WPF output window. It applies the Office 2019 White theme, forwards grid and
 * toolbar events to the OutputWindowViewModel held in DataContext, handles Page Up and Page Down
 * in the message table, and copies selected messages to the clipboard. Most handlers look up the
 * view model from DataContext on each call and do nothing when it is not an OutputWindowViewModel,
 * so they take effect only after the host has assigned the DataContext.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;
using Solnolia.Controls.OutputWindow.ViewModels;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.OutputWindow.Views
{
  public partial class OutputWindowView : UserControl
  {
    private readonly OutputWindowViewModel     _viewModel;
    private readonly IUserSession              _userSession;

    public OutputWindowView()
    {
      InitializeComponent();
      ThemeManager.SetThemeName(this, Theme.Office2019White.Name);
    }

    private void OnMessageReceived(object sender, LoggerEventArgs args)
    {
      var action = new Action(() => _viewModel.AppendMessage(args.Message));
      // BeginInvoke queues the append on the dispatcher thread without blocking the caller that
      // raised the logger event.
      Dispatcher.BeginInvoke(action);
    }

    private void Clear(object sender, RoutedEventArgs e)
    {
      // The session's stored history is cleared first, and only if a session exists, before the
      // view model's list is emptied.
      _userSession?.ClearLogEventHistory();
      _viewModel.Clear();
    }

    private void setCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      vm?.setCustomColumnDisplayText(sender, e);
    }

    private void MessageListTable_OnLoaded(object sender, RoutedEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      vm?.MessageListTable_OnLoaded(sender, e);
    }

    private void SelectedMessageDetailsTextEdit_OnLoaded(object sender, RoutedEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      vm?.SelectedMessageDetailsTextEdit_OnLoaded(sender, e);
    }

    private void BSourceFilter_OnItemClick(object sender, ItemClickEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      vm?.BSourceFilter_OnItemClick(sender, e);
    }

    private void BClear_ItemClick(object sender, ItemClickEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      vm?.BClear_ItemClick(sender, e);
    }

    private void MessageListTable_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      // Runs on the preview event, so any left-button press in the table asks the view model to
      // close its popup menu before the grid handles the click.
      vm?.CloseMFCPopupMenu();
    }

    private void MessageListTable_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      _ = DataContext as OutputWindowViewModel;
    }

    private void MessageListTable_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      OutputWindowViewModel vm = DataContext as OutputWindowViewModel;
      if (vm != null)
      {
        TableView tableView = sender as TableView;
        if (tableView != null)
        {
          int index = tableView.FocusedRowHandle;
          // Paging only applies when the focused row handle is zero or greater.
          if (index >= 0)
          {
            if (e.Key == Key.Next)
            {
              // Page Down asks for the row five further on, for example 10 asks for 15. The index
              // SelectMessage returns becomes the focused and scrolled row, and marking the event
              // handled stops the grid's own paging.
              index = vm.SelectMessage(index + 5);
              tableView.FocusedRowHandle = index;
              tableView.ScrollIntoView(index);
              e.Handled = true;
            }
            else
            {
              // Page Up asks for the row five back, so row 2 passes -3 to SelectMessage unchanged.
              if (e.Key == Key.Prior)
              {
                index = vm.SelectMessage(index - 5);
                tableView.FocusedRowHandle = index;
                tableView.ScrollIntoView(index);
                e.Handled = true;
              }
            }
          }
        }
      }
    }

    private void BarItem_OnLoaded(object sender, RoutedEventArgs e)
    {
      BarCheckItemLinkControl barCheckItemLinkControl = sender as BarCheckItemLinkControl;
      if (barCheckItemLinkControl != null)
        barCheckItemLinkControl.VerticalAlignment = VerticalAlignment.Center;
    }

    private void CopyAll_Click(object sender, RoutedEventArgs e)
    {
      // Cast expects every selected row to be a LoggerMessage. One line per message is written,
      // with the time stamp shown to milliseconds.
      var selectedMessages = MessageListTable.SelectedItems.Cast<LoggerMessage>().ToList();
      // With nothing selected, an information box is shown and the clipboard is left unchanged.
      if (!selectedMessages.Any())
      {
        MessageBox.Show(Solnolia.Controls.Properties.Resources.MessageBoxBody_NoSelection, Solnolia.Controls.Properties.Resources.MessageBoxTitle_Copy, MessageBoxButton.OK, MessageBoxImage.Information);
        return;
      }

      var builder = new StringBuilder();
      foreach (LoggerMessage loggerMessage in selectedMessages)
        builder.AppendLine(string.Format("Log level: {0}, Time stamp : {1:yyyy-MM-dd HH:mm:ss:fff}, Source: {2}, Info: {3}", loggerMessage.Level, loggerMessage.TimeStamp, loggerMessage.Source, loggerMessage.Message));
      Clipboard.SetText(builder.ToString());
    }

    private void CopyInfo_Click(object sender, RoutedEventArgs e)
    {
      var selectedMessages = MessageListTable.SelectedItems.Cast<LoggerMessage>().ToList();
      if(!selectedMessages.Any())
      {
        MessageBox.Show(Solnolia.Controls.Properties.Resources.MessageBoxBody_NoSelection, Solnolia.Controls.Properties.Resources.MessageBoxTitle_Copy, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        return;
      }

      var builder = new StringBuilder();
      // Only the message text is copied, one message per line.
      foreach (LoggerMessage loggerMessage in selectedMessages)
          builder.AppendLine(loggerMessage.Message);
      Clipboard.SetText(builder.ToString());
    }
  }
}
