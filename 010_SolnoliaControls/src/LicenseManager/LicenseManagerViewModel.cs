/*
 * Backs the license manager view with a license table, a refresh command and a command that
 * installs a license file. Refresh asks the HardwareLicensesManager for the required licenses,
 * checks them against what is available and rebuilds Licenses. Selecting a license opens a file
 * dialog, asks for confirmation and installs the file; on success it shows the file's path and
 * offers a controller restart. A failure leaves an error text or a message box instead.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Solnolia.Common;
using Solnolia.Common.HardwareLicenses;
using Solnolia.Common.Jet32;
using Solnolia.Controls.Properties;
using Solnolia.Controls.WPF;
using Forms = System.Windows.Forms;

namespace Solnolia.Controls.LicenseManager;

public class LicenseManagerViewModel : ViewModelBase
{
	private readonly HardwareLicensesManager _licenseManagerModel;

	public ObservableCollectionEx<LicenseRecord> Licenses { get; internal set; }

	public ICommand CommandRefresh { get; internal set; }

	public ICommand CommandSelectLicense { get; internal set; }

	public string LicenseFilePath { get; internal set; }

	public LicenseManagerViewModel(HardwareLicensesManager licenseManagerModel)
	{
		Licenses = new ObservableCollectionEx<LicenseRecord>();
		LicenseFilePath = Resources.NoLicenseFileSelected;
		_licenseManagerModel = licenseManagerModel;
		// With a null model both commands stay null, so their actions are never created and the
		// model is never dereferenced.
		if (licenseManagerModel != null)
		{
			CommandRefresh = new ActionCommand(ActionRefresh);
			CommandSelectLicense = new ActionCommand(ActionSelectLicense);
		}
	}

	private void ActionRefresh(object oDummy)
	{
		var licenseRequests = _licenseManagerModel.GetRequiredLicenses();

		var licenses = _licenseManagerModel.CheckLicenseRequirements(licenseRequests);

		Licenses.Clear();
		foreach (var item in licenses)
		{
			// For example, 3 required and 2 available gives InsufficientLicenses true, while equal
			// counts give false.
			Licenses.Add(new LicenseRecord()
			{
				AvailableLicenses = item.CountAvailable, LicenseType = item.Name, RequiredLicenses = item.CountRequired, InsufficientLicenses = item.CountRequired > item.CountAvailable
			});
		}
	}

	private void ActionSelectLicense(object oDummy)
	{
		var licenseFileDlg = new Forms.OpenFileDialog()
		{
			Title = Resources.SelectLicenseFile, Filter = Resources.LicenseFileFilter
		};
		if (licenseFileDlg.ShowDialog() == Forms.DialogResult.OK)
		{
            if (System.Windows.MessageBox.Show(Properties.Resources.DownloadLicenseFileMessage, Properties.Resources.DownloadLicenseFileTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
				try
                {
					// A Jet32Exception or any other exception puts the invalid-license text into
					// LicenseFilePath and shows a warning; an IOException only shows a connection
					// error and leaves the path as it was. Each failure returns before the restart
					// prompt.
					_licenseManagerModel.InstallLicense(new FileInfo(licenseFileDlg.FileName));
				}
				catch(Jet32Exception)
                {

					var errorRequestDownload = string.Format(Properties.Resources.InvalidLicenseMessage, "Sample Vendor");
					LicenseFilePath = errorRequestDownload;
					// LicenseFilePath has no notifying setter, so every change to it is announced
					// explicitly.
					NotifyPropertyChanged(nameof(LicenseFilePath));
					System.Windows.MessageBox.Show(Properties.Resources.InvalidLicenseMessage2, Properties.Resources.DownloadLicenseFileTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
                }
				catch(IOException)
                {
					System.Windows.MessageBox.Show(Properties.Resources.ErrorMsg_ConnectionFailure, Properties.Resources.DownloadLicenseFileTitle, MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}
				catch (Exception)
				{

					var errorRequestDownload = string.Format(Properties.Resources.InvalidLicenseMessage, "Sample Vendor");
					LicenseFilePath = errorRequestDownload;
					NotifyPropertyChanged(nameof(LicenseFilePath));
					System.Windows.MessageBox.Show(Properties.Resources.InvalidLicenseMessage2, Properties.Resources.DownloadLicenseFileTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				
				LicenseFilePath = licenseFileDlg.FileName;
				NotifyPropertyChanged(nameof(LicenseFilePath));
				AskForControllerRestart();
			}
		}
	}

	private void AskForControllerRestart()
	{
		// The custom button captions and width apply to message boxes shown between Register and
		// Unregister.
		Forms.MessageBoxManager.OK = Resources.RestartNow;
		Forms.MessageBoxManager.Cancel = Resources.RestartLater;
		Forms.MessageBoxManager.ButtonWidth = 120;
		Forms.MessageBoxManager.Register();
		var shouldRestart = Forms.DialogResult.OK == Forms.MessageBox.Show(GlobalAccess.GetMainWindow(), Resources.LicenseInstalledMessage, Resources.Restart, Forms.MessageBoxButtons.OKCancel, Forms.MessageBoxIcon.Warning);
		Forms.MessageBoxManager.Unregister();
		if (shouldRestart)
		{
			// Reboot runs only when the user picks the OK button, which carries the restart-now
			// caption.
			_licenseManagerModel.Reboot();
		}
	}
}
