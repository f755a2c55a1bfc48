namespace FenvoDor.ViewClasses.WPF.FeedbackControl
{
  using FenvoDor.Properties;
  using Solnolia.Common;
  using Microsoft.Win32;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Management;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Windows;
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for FeedbackControl.xaml.
  /// </summary>
  public partial class FeedbackControl : UserControl
  {
    private readonly FeedbackClient _feedbackClient;

    /// <summary>
    /// Initializes a new instance of the <see cref="FeedbackControl"/> class.
    /// </summary>
    /// <param name="fbClient">Feedback client instance.</param>
    public FeedbackControl(FeedbackClient fbClient)
    {
      this.InitializeComponent();
      _feedbackClient = fbClient;

      //// Events
      buttonCopy.Click += ButtonCopyClick;
      buttonClose.Click += ButtonCloseClick;

      //// Initialize Controls
      textBoxInformation.IsEnabled = false;
      buttonCopy.IsEnabled = false;
      buttonClose.IsEnabled = false;

      //// WPF events
      Loaded += FeedbackControlLoaded;
    }

    /// <summary>
    /// Loaded event of FeedbackControl.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void FeedbackControlLoaded(object sender, RoutedEventArgs e)
    {
      //// Setup progress bar
      progressBarRetrievingInformation.Minimum = 0;
      // The worker reports 0, 20, 40, 60, 80 and 100 percent, and OnProgressChanged divides by 20,
      // so the bar runs in six steps from 0 to 5.
      progressBarRetrievingInformation.Maximum = 5;

      //// Start data collection in background thread.
      var bkgrdDataCollection = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
      bkgrdDataCollection.DoWork += OnDoWork;
      bkgrdDataCollection.ProgressChanged += OnProgressChanged;
      bkgrdDataCollection.RunWorkerCompleted += OnRunWorkerCompleted;
      // The worker is created on the UI thread, so its ProgressChanged and RunWorkerCompleted
      // handlers run there and may touch the controls directly.
      bkgrdDataCollection.RunWorkerAsync();
    }

    /// <summary>
    /// Close window delegate.
    /// </summary>
    public delegate void CloseWindowDelegate();

    /// <summary>
    /// Stores close event.
    /// </summary>
    private event CloseWindowDelegate CloseWindowEvent;

    /// <summary>
    /// Set progress value.
    /// </summary>
    /// <param name="nValue">Value to set.</param>
    private void SetProgressValue(int nValue)
    {
      progressBarRetrievingInformation.Value = nValue;
    }

    /// <summary>
    /// Set text box information.
    /// </summary>
    /// <param name="strText">Information text.</param>
    private void SetTextBoxInformation(string strText)
    {
      textBoxInformation.Text = strText;
    }

    /// <summary>
    /// Set retrieving text box.
    /// </summary>
    /// <param name="strText">Text to set.</param>
    private void SetRetrievingTextBlock(string strText)
    {
      textBlockRetrieving.Text = strText;
    }

    /// <summary>
    /// Enable text box and buttons.
    /// </summary>
    private void EnableControls()
    {
      textBoxInformation.IsEnabled = true;
      buttonCopy.IsEnabled = true;
      buttonClose.IsEnabled = true;
    }

    /// <summary>
    /// Adds call back for close event.
    /// </summary>
    /// <param name="clWindowDel">Call back.</param>
    public void AddCloseWindowEvent(CloseWindowDelegate clWindowDel)
    {
      CloseWindowEvent += clWindowDel;
    }

    /// <summary>
    /// Close button click.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void ButtonCloseClick(object sender, RoutedEventArgs e)
    {
      if (CloseWindowEvent != null)
      {
        CloseWindowEvent();
      }
    }

    /// <summary>
    /// Copy button click.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void ButtonCopyClick(object sender, RoutedEventArgs e)
    {
      var startSelection = textBoxInformation.SelectionStart;
      var selectionLength = textBoxInformation.SelectionLength;

      // With no selection, everything is copied. The original selection is restored afterwards, so
      // an empty selection stays empty.
      if (selectionLength == 0)
      {
        //// If nothing is selected, select the full text.
        textBoxInformation.SelectAll();
      }

      //// Copy to clipboard.
      textBoxInformation.Copy();
      textBoxInformation.Focus();

      textBoxInformation.Select(startSelection, selectionLength);
    }

    /// <summary>
    /// Write .NET information to output.
    /// </summary>
    /// <returns>.Net Framework version.</returns>
    /// <remarks>
    /// For more details see: http://msdn.microsoft.com/en-us/library/vstudio/hh925568.aspx
    /// </remarks>
    private static string Get45PlusFromRegistry()
    {
      string CheckFor45PlusVersion(int releaseKey)
      {
        // Checks run from the newest release key down, so the first threshold that is met gives
        // the highest matching version. A new version must be added above the others.
        if (releaseKey >= 528040)
        {
          return "4.8 or later";
        }
        if (releaseKey >= 461808)
        {
          return "4.7.2";
        }
        if (releaseKey >= 461308)
        {
          return "4.7.1";
        }
        if (releaseKey >= 460798)
        {
          return "4.7";
        }
        if (releaseKey >= 394802)
        {
          return "4.6.2";
        }
        if (releaseKey >= 394254)
        {
          return "4.6.1";
        }
        if (releaseKey >= 393295)
        {
          return "4.6";
        }
        if (releaseKey >= 379893)
        {
          return "4.5.2";
        }
        if (releaseKey >= 378675)
        {
          return "4.5.1";
        }
        if (releaseKey >= 378389)
        {
          return "4.5";
        }
        //// This code should never be executed.
        return "No 4.5 or later version detected";
      }

      // The 32-bit registry view is opened explicitly, so the lookup reads the same node whatever
      // the bitness of the process.
      using (var ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
      {
        if (ndpKey != null && ndpKey.GetValue("Release") != null)
        {
          // The cast to int throws if Release is stored as a type other than a DWORD. OnDoWork
          // catches this and reports an error in place of the whole text.
          return ".NET Framework Version: " + CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
        }
        // The "---" value tells OnDoWork to fall back to Environment.Version.
        return "---";
      }
    }

    private static int GetWindowsBuildNumber()
    {
      try
      {
        // Any failure reading the registry falls through to parsing the OS description. For
        // example, "Microsoft Windows 10.0.22631" gives 22631.
        if (int.TryParse((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuildNumber", "0"), out var buildNumber))
        {
          return buildNumber;
        }
      }
      catch
      {
      }

      var match = Regex.Match(RuntimeInformation.OSDescription, @"10\.0\.(\d+)");
      if (match.Success && int.TryParse(match.Groups[1].Value, out var parsedBuildNumber))
      {
        return parsedBuildNumber;
      }

      // Zero means the build is unknown and is always below the Windows 11 threshold.
      return 0;
    }

    private static bool IsWindows11()
    {
      // Windows 11 still reports version 10.0, so only the build number (22000 or higher) tells
      // the two apart.
      return GetWindowsBuildNumber() >= 22000;
    }

    private static string GetDisplayOSDescription()
    {
      var description = RuntimeInformation.OSDescription;
      if (IsWindows11())
      {
        // The OS description still reads "10.0" on Windows 11, so it is rewritten for display
        // only.
        description = description.Replace("Windows 10.0.", "Windows 11.0.");
      }

      return description;
    }

    private static string GetDisplayProductName(string productName)
    {
      if (string.IsNullOrEmpty(productName))
      {
        // A null or empty name is returned unchanged. The caller skips the OS name line when the
        // name is empty.
        return productName;
      }

      if (IsWindows11())
      {
        productName = Regex.Replace(productName, "Windows 10", "Windows 11");
      }

      return productName;
    }

    /// <summary>
    /// OnDoWork event coming from background worker thread.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnDoWork(object sender, DoWorkEventArgs e)
    {
      var worker = sender as BackgroundWorker;

      if (worker == null)
      {
        return;
      }

      var strInformation = new StringBuilder();
      try
      {
        //// Update progress
        worker.ReportProgress(0, Properties.Resources.SIRetrievingSystemInformation);

        //// Windows information.
        string strWindowsName = GetDisplayProductName((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", string.Empty));
        string strWindowsVersion = GetDisplayOSDescription();

        //// Environment .Net version.
        Version clr = Environment.Version;

        //// Environment processor count.
        var nProcessorCount = Environment.ProcessorCount;

        //// Collect.
        //// Get parameters before the WorkerReportsProgress call.
        string strProductVersion = _feedbackClient.GetParameter("ProductVersion");
        string strProjectType = _feedbackClient.GetParameter("ProjectType");
        string strController = _feedbackClient.GetParameter("Controller");

        string strVersion = _feedbackClient.GetParameter("Jet32Version");
        string strVersionCtrlList = _feedbackClient.GetParameter("CtrlListVersion");

        worker.ReportProgress(20);

        //// Jet32 version.
        //// Set information.
        strInformation.AppendLine(string.Format(Properties.Resources.SIProductVersion, strProductVersion));
        strInformation.AppendLine(string.Format(Properties.Resources.SIProjectType, strProjectType));
        strInformation.AppendLine(string.Format(Properties.Resources.SIController, strController));
        strInformation.AppendLine();
        strInformation.AppendLine(string.Format(Properties.Resources.SIProductVersionCommunicationLibraries, strVersion));
        strInformation.AppendLine(string.Format(Properties.Resources.SIVersionControllerList, strVersionCtrlList));
        strInformation.AppendLine();

        List<InstalledProductInfo> installedProducts = Solnolia.Common.RegistryHelper.GetInstalledProducts(null, ApplicationInfo.ApplicationName).ToList();
        var installedProductVersions = string.Format(Properties.Resources.InstalledProductVersion, ApplicationInfo.ApplicationName);
        // Versions are compared as strings when they are ordered, so "10.0" sorts before "9.0".
        string technologyPackagesVersions = installedProducts.Any() ?
          "\n- " + string.Join("\n- ", installedProducts.Select(p => p.Version).OrderByDescending(v => v)) :
          "---";
        strInformation.AppendLine(string.Format("{0} {1}", installedProductVersions, technologyPackagesVersions));
        strInformation.AppendLine();

        //// OS version.
        //// Set information.
        if (!string.IsNullOrEmpty(strWindowsName))
        {
          strInformation.AppendLine(string.Format(Properties.Resources.SIOSName, strWindowsName));
        }

        strInformation.AppendLine(string.Format(Properties.Resources.SIOSVersion, strWindowsVersion));

        string DotNetVersion = Get45PlusFromRegistry();

        ////.Net version.
        //// Set information.
        if (DotNetVersion == "---")
        {
          strInformation.AppendLine(string.Format(Properties.Resources.SIDotNetVersion, clr));
        }
        else
        {
          strInformation.AppendLine(DotNetVersion);
        }

        //// Processor count.
        //// Set information.
        strInformation.AppendLine(string.Format(Properties.Resources.SIProcessorCount, nProcessorCount));

        worker.ReportProgress(40);

        //// Scan drives.
        var allDrives = DriveInfo.GetDrives();

        foreach (var drive in allDrives)
        {
          if (drive.IsReady && drive.DriveType == DriveType.Fixed)
          {
            // Bytes are divided by 1024 twice to give MiB, in float arithmetic. For example,
            // 10737418240 bytes becomes "10240.00".
            double freeSpace = drive.AvailableFreeSpace / 1024f / 1024f;
            string strfreeSpace = string.Format("{0:f2}", freeSpace);

            //// Set information.
            strInformation.AppendLine(string.Format(Properties.Resources.SIAvailableDiskSpace, drive.Name, strfreeSpace));
          }
        }

        worker.ReportProgress(60);
        //// Try to get available memory.
        try
        {
          // The counter can be missing or blocked. Its failure only replaces the memory line and
          // does not abort the report.
          var memCounter = new PerformanceCounter("Memory", "Available Bytes", true);
          double freeMemory = (Convert.ToInt64(memCounter.NextValue()) / 1024f) / 1024f;
          string strfreeMemory = string.Format("{0:f2}", freeMemory);

          //// Set information.
          strInformation.AppendLine(string.Format(Properties.Resources.SIAvailableMemory, strfreeMemory));
        }
        catch (Exception)
        {
          strInformation.AppendLine(Properties.Resources.SICouldNotDtermineAvailableMemory);
        }

        worker.ReportProgress(80);

        //// Scan processors.
        var winQuery = "select * from Win32_Processor";
        var searcher = new ManagementObjectSearcher(winQuery);
        var results = searcher.Get();

        foreach (ManagementObject result in results)
        {
          //// Set information.
          strInformation.AppendLine(result["Name"].ToString());
        }

        //// Set result.
        e.Result = strInformation.ToString();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.ToString());

        //// An exception occurred; set error message instead.
        e.Result = $"*** ERROR: getting system information failed.\n{ex}";
      }

      //// Progress 100% done.
      worker.ReportProgress(100, Properties.Resources.SISystemInformationRead);
    }

    /// <summary>
    /// OnProgressChanged event coming from background worker thread.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      if (e.UserState != null)
      {
        SetRetrievingTextBlock(e.UserState as string);
      }

      // This maps 0 to 100 percent onto the bar range 0 to 5 that is set in FeedbackControlLoaded.
      SetProgressValue(e.ProgressPercentage / 20);
    }

    /// <summary>
    /// OnRunWorkerCompleted event occurs when background worker thread has completed its job.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event arguments.</param>
    private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      //// Transfer information.
      SetTextBoxInformation(e.Result.ToString());

      //// Enable controls.
      EnableControls();
    }
  }
}
