/*
 * A WPF user control edits project settings through the ProjectSettingsViewModel set as its
 * DataContext, and builds its own resizable modal window to host itself. ShowDialog shows that
 * window and, once it closes, stores the final size in a static field so the next dialog opens at
 * that size. OK checks both the view model's error flag and WPF validation errors in the logical
 * tree. If either check fails, the user must confirm before Transmit runs and the form closes.
 * Cancel and Escape close the form without calling Transmit.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using Solnolia.Common;
using Solnolia.Controls.ProjectSettings.ViewModel;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.ProjectSettings.View
{
	public partial class ProjectSettingsDialog : WpfUserControl
	{
		public ProjectSettingsDialog(ProjectSettingsViewModel projectSettingsViewModel)
		{
			// The DataContext is assigned before InitializeComponent, so bindings have the view
			// model as soon as they are created.
			DataContext = projectSettingsViewModel;
			InitializeComponent();
			Resizeable = true;
			RememberLastSize = true;
			KeyDown += OnKeyDown;
		}

		private bool AllValid()
		{
			return IsValid(this);
		}

		/// <summary>
		/// Recursive walk of the logical tree; OfType skips children that are not dependency
		/// objects, such as plain strings.
		/// </summary>
		private bool IsValid(DependencyObject obj)
		{
			// The dependency object is valid if it has no errors and all
			// of its children (that are dependency objects) are error-free.
			return (!Validation.GetHasError(obj) &&
					LogicalTreeHelper.GetChildren(obj)
					.OfType<DependencyObject>()
					.All(IsValid));
		}

		protected override string WindowTitle => Properties.Resources.ProjectSettings;

		
		private void OKButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!(DataContext as ProjectSettingsViewModel).AreNoErrors || !AllValid())
			{
				// Any answer other than OK leaves the dialog open and nothing is transmitted.
				if (MessageBoxResult.OK != MessageBox.Show(Properties.Resources.OptionsOneOrMoreSettings, GlobalAccess.AppName, MessageBoxButton.OKCancel))
				{
					return;
				}
			}

			(DataContext as ProjectSettingsViewModel).Transmit();
			CloseForm();
		}

		private void CancelButton_OnClick(object sender, RoutedEventArgs e)
		{
			CloseForm();
		}

		private void AnalyzeOrConvertProject(object sender, RoutedEventArgs e)
		{
			(DataContext as ProjectSettingsViewModel).AnalyzeOrConvertProject(sender);
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
				CloseForm();
		}

		/// <summary>
		/// Static, so the size is shared by every instance in the process; it starts at the minimum
		/// size.
		/// </summary>
		private static Size _windowSize = new Size(750, 300);
		private const int MIN_HEIGHT = 300;
		private const int MIN_WIDTH = 750;
		private Window _window;

		public bool? ShowDialog(Window owner)
		{
			_window = CreateWindow();
			_window.Owner = owner;
			var result = _window.ShowDialog();

			// Read after the modal call returns, so a user's resize carries over to the next
			// dialog.
			_windowSize = new Size(_window.Width, _window.Height);

			return result;
		}

		private Window CreateWindow()
		{
			var aWindow = new Window		// Create and initiate window 
			{
				Title = WindowTitle,
				Content = this,
				ResizeMode = ResizeMode.CanResizeWithGrip,
				WindowStartupLocation = WindowStartupLocation.CenterScreen,
				MinHeight = MIN_HEIGHT,
				MinWidth = MIN_WIDTH
			};

			// A stored size below either minimum, such as 600x400, falls back to content-sized
			// width.
			if (_windowSize.Height < MIN_HEIGHT || _windowSize.Width < MIN_WIDTH)
			{
				aWindow.SizeToContent = SizeToContent.Width;
				aWindow.Height = Math.Min(MIN_HEIGHT, Height);
			}
			else
			{
				aWindow.Width = _windowSize.Width;
				aWindow.Height = _windowSize.Height;
			}

			return aWindow;
		}

		/// <summary>Lets only digits into the storage-size boxes.</summary>
		private void OnPreviewTextIntegerOnly(object sender, TextCompositionEventArgs e)
		{
			// For example, "12" is let through while "1a" is blocked, because Handled=true stops
			// the input.
			e.Handled = !e.Text.All(char.IsDigit);
		}

		private void OnIncludedFilesListBoxKeyUp(object sender, KeyEventArgs e)
		{
			// Check for Space key press and if an item is selected
			if (e.Key == Key.Space && IncludedFilesListBox.SelectedItem != null)
			{
				if (IncludedFilesListBox.SelectedItem is ProjectSettingsViewModel.CheckedListIncludedFileEntry checkedItem)
				{
					// Toggle the checked status
					checkedItem.IsChecked = !checkedItem.IsChecked;
					// Mark the event as handled to prevent further processing
					e.Handled = true;
				}
			}
		}
	}
}
