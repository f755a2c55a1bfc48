/*
 * Hosts the license manager view: the constructor binds the supplied view model as DataContext,
 * makes the window resizable, and closes the form on Escape through the same handler as the close
 * button.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.LicenseManager;

/// <summary>
///   Interaction logic for LicenseManager.xaml
/// </summary>
public partial class LicenseManager : WpfUserControl
{
	public LicenseManager(LicenseManagerViewModel licenseManagerViewModel)
	{
		InitializeComponent();
		DataContext = licenseManagerViewModel;
		Resizeable = true;
		KeyDown += OnKeyDown;
	}

	/// <summary>
	/// The window title comes from the localized LicenseManager resource.
	/// </summary>
	protected override string WindowTitle => Properties.Resources.LicenseManager;

	[SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "False positive. This event is used in WPF handler binding.")]
	[SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "False positive. This event is used in WPF handler binding.")]
	private void OnCloseClicked(object sender, RoutedEventArgs e)
	{
		CloseForm();
	}

	[SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "False positive. This event is used in WPF handler binding.")]
	[SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "False positive. This event is used in WPF handler binding.")]
	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Escape)
		{
			// KeyEventArgs derives from RoutedEventArgs, so the key event can be passed straight
			// to the button handler.
			this.OnCloseClicked(sender, e);
		}
	}
}
