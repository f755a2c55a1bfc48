/*
 * Shows live logger messages from a user session in a filtered, auto-scrolling list. Configure
 * subscribes to the session's LoggerMessage event, and each message is marshalled onto the
 * dispatcher and appended to the view model, whose collection backs the list. The default
 * collection view applies UserFilter, which runs again whenever a filter checkbox changes. Every
 * collection change scrolls to the selected message, or to the newest one if nothing is selected.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common.Jet32;
using Solnolia.Common.LoggerClient;

namespace Solnolia.Controls.Logger;

/// <summary>
///   Interaction logic for LoggerView.xaml
/// </summary>
public partial class LoggerPanel : UserControl
{
	private readonly System.Windows.Data.CollectionView _view;

	private readonly LoggerViewModel _viewModel = new LoggerViewModel();

	private IUserSession _userSession;

	private LoggerMessage _selectedMessage;

	[SuppressMessage("Style", "SA1205:Partial elements should declare access", Justification = "Reviewed. Suppression is OK here.")]
    public LoggerPanel()
	{
		InitializeComponent();

		DataContext = _viewModel;
		lvMessages.ItemsSource = _viewModel.Messages;
		_view = (System.Windows.Data.CollectionView) System.Windows.Data.CollectionViewSource.GetDefaultView(lvMessages.ItemsSource);
		_view.Filter = UserFilter;

		_viewModel.Messages.CollectionChanged += OnCollectionChanged;
	}

	public void Configure(IUserSession userSession)
	{
		// Detaching from the previous session first prevents duplicate delivery; passing null just
		// disconnects.
		if (_userSession != null)
		{
			_userSession.LoggerMessage -= OnMessageReceived;
		}

		_userSession = userSession;

		if (_userSession != null)
		{
			_userSession.LoggerMessage += OnMessageReceived;
		}
	}

	private void OnMessageReceived(object sender, LoggerEventArgs args)
	{
		Action action = () => _viewModel.Add(args.Message);
		// BeginInvoke queues the add on the control's dispatcher thread, where the bound
		// collection and its view are updated, without blocking the event's sender.
		Dispatcher.BeginInvoke(action);
	}

    public LoggerViewModel ViewModel => _viewModel;

    private bool UserFilter(object item)
	{
		// Source is checked before level: a message from MCX, SYSTEM or STX-TRACE whose box is
		// unchecked is hidden whatever its level, and other sources pass this stage. The message
		// is then shown only if its level's box is checked; for example, an MCX warning with MCX
		// checked and Warning unchecked is hidden.
		if (item is LoggerMessage message)
		{
			if (Equals(message.Source, "MCX"))
			{
				// An indeterminate (null) checkbox counts as unchecked.
				if (cbMcx.IsChecked != true)
				{
					return false;
				}
			}

			if (Equals(message.Source, "SYSTEM"))
			{
				if (cbSystem.IsChecked != true)
				{
					return false;
				}
			}

			if (Equals(message.Source, "STX-TRACE"))
			{
				if (cbTrace.IsChecked != true)
				{
					return false;
				}
			}

			if (message.Level == LogLevel.Error)
			{
				if (cbError.IsChecked == true)
				{
					return true;
				}
			}

			if (message.Level == LogLevel.Warning)
			{
				if (cbWarning.IsChecked == true)
				{
					return true;
				}
			}

			if (message.Level == LogLevel.Info)
			{
				if (cbInfo.IsChecked == true)
				{
					return true;
				}
			}
		}

		return false;
	}

	private void OnFilterChanged(object sender, RoutedEventArgs e)
	{
		// _view is assigned only after InitializeComponent, so a checkbox event raised while the
		// XAML loads finds it null and is skipped.
		_view?.Refresh();
	}

	[SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "False positive. Suppression is required.")]
    [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "False positive. This callback is registered in WPF binding.")]
    [SuppressMessage("Style", "SA1313:Parameter names should begin with lower-case letter", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "False positive. Parameter naming required for WPF binding.")]
    private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		// A selection pins the scroll position to that message; without one the list follows the
		// newest entry.
		var message = _selectedMessage ?? _viewModel.Messages.LastOrDefault();
		if (message != null)
		{
			lvMessages.ScrollIntoView(message);
		}
	}

	[SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "False positive. Suppression is required.")]
    [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "False positive. This callback is registered in WPF binding.")]
    private void Clear(object sender, RoutedEventArgs e)
	{
		// Clears the selection so the next scroll follows new messages, and asks the session to
		// drop its history as well.
		_selectedMessage = null;
		_userSession?.ClearLogEventHistory();

		_viewModel.Clear();
	}

	[SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "False positive. Suppression is required.")]
    [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "False positive. This callback is registered in WPF binding.")]
    [SuppressMessage("Style", "SA1313:Parameter names should begin with lower-case letter", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "False positive. Parameter naming required for WPF binding.")]
    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_selectedMessage = lvMessages.SelectedItem as LoggerMessage;
	}
}
