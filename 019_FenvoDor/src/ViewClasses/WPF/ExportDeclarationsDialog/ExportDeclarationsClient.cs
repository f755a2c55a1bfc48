namespace FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Runtime.InteropServices;
  using System.Threading;
  using System.Windows;
  using FenvoDor.Properties;
  using Solnolia.Common.LibraryManager;

  /// <summary>
  /// COM-visible client whose events are forwarded to a native sink passed in through
  /// InitExportDeclarationsClient. That method must be called before the dialog raises OnClose or
  /// OnExport, or those events have no handlers.
  /// </summary>
  [ComVisible(true)]
  [Guid("EF7C64A5-3C34-4F9D-9FEB-E3AE5114CBF6")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces(typeof(IExportDeclarationsClientCallback))]
  public class ExportDeclarationsClient : IExportDeclarationsClient
  {
    #region public

    public ExportDeclarationsClient()
    {
      _stringParameters = new Dictionary<string, string>();
    }

    /// <summary>
    /// Initializes the export declaration client.
    /// </summary>
    /// <param name="unknown">IUnknown of callback interface</param>
    public void InitExportDeclarationsClient(IntPtr unknown)
    {
      _comSinkIUnknownPtr = unknown;
      _comSink = (IExportDeclarationsClientCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);

      OnCloseEvent += _comSink.OnClose;
      OnExportEvent += _comSink.OnExport;
    }

    /// <summary>
    /// Releases resources/unmanaged memory.
    /// </summary>
    public void EndExportDeclarationsClient()
    {
      Dispose();
    }

    /// <summary>
    /// Releases resources/unmanaged memory.
    /// </summary>
    public void Dispose()
    {
      //// Release callback
      if (_comSink != null)
      {
        OnCloseEvent -= _comSink.OnClose;
        OnExportEvent -= _comSink.OnExport;
      }

      try
      {
        // If references to the sink remain, the method returns early and keeps the fields set.
        if (Marshal.FinalReleaseComObject(_comSink) != 0)
        {
          return;
        }
      }
      catch (System.ArgumentNullException)
      {
      }
      catch (System.ArgumentException)
      {
      }

      _comSink = null;
      _comSinkIUnknownPtr = IntPtr.Zero;
    }

    public void ShowExportDeclarationsDialog(IntPtr parentHWND, int xPos, int yPos)
    {
      _clientThreadStart = RunManagedClient;
      // The dialog runs on its own STA thread, because WPF requires STA. Being a background
      // thread, it does not keep the process alive.
      _managedClientThread = new Thread(_clientThreadStart)
      {
        IsBackground = true,
        Name = $"{GetType().Name}_MainThread",
      };
      _managedClientThread.SetApartmentState(ApartmentState.STA);

      if (!parentHWND.Equals(IntPtr.Zero))
      {
        _unmanagedParentWindow = new WindowWrapper(parentHWND);
      }

      // A negative coordinate leaves the start position unset.
      if (xPos > -1 && yPos > -1)
      {
        _startPosition = new Point(xPos, yPos);
      }

      _managedClientThread.Start();
    }

    private void RunManagedClient()
    {
      try
      {
        //// It is not possible to override resources (like this "Delete").
        //// As a workaround resources are loaded from the EngineeringSystem.localization (français and italiano).
        //// As of this "Delete" is considered German even under French and Italien OS.
        //// To avoid this false assumption this code is necessary.
        if (Thread.CurrentThread.CurrentUICulture != null)
        {
          CultureInfo currentCultureInfo = Thread.CurrentThread.CurrentUICulture;
          // If the Delete resource is still the English text, no localized resources were loaded.
          // A German UI culture is then switched to en-US so that the culture matches the strings.
          bool isEnglish = (Resources.Delete == "Delete");

          if (string.Compare(currentCultureInfo.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0 && isEnglish == true)
          {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
          }
        }

        //// Get string parameter(s).
        //// --
        string strActivePrj = GetStringParameter("ActivePrj");
        string strActiveConfig = GetStringParameter("ActiveConfig");

        _exportDeclarationsDialogViewModel = new ExportDeclarationsDialogViewModel(strActivePrj, strActiveConfig);

        //// Create the main window.
        //// -----------------------
        _exportDeclarationsDialog = new ExportDeclarationsDialog(this)
        {
          DataContext = _exportDeclarationsDialogViewModel
        };

        _exportDeclarationsDialog.ShowDialog(_unmanagedParentWindow, new System.Drawing.Size(500, 300));
      }
      catch (System.Windows.Markup.XamlParseException)
      {
        MessageBox.Show($"{nameof(ExportDeclarationsDialog)}: Ressources are not up to date!\nPlease consider using the english Version. (JetSymENU.cmd)");
        // The host is notified of the close even though the dialog never opened.
        OnClose();
      }
    }

    /// <summary>
    /// Add a string parameter.
    /// </summary>
    /// <param name="strKey">Key.</param>
    /// <param name="strValue">Value.</param>
    public void AddStringParameter(string strKey, string strValue)
    {
      _stringParameters[strKey] = strValue;
    }

    /// <summary>
    /// Get a string parameter.
    /// </summary>
    /// <param name="strKey">Key.</param>
    /// <returns>Value.</returns>
    public string GetStringParameter(string strKey)
    {
      // A missing key returns null.
      _stringParameters.TryGetValue(strKey, out string strValue);
      return strValue;
    }

    /// <summary>
    /// Clears all parameters.
    /// </summary>
    public void ClearParameters()
    {
      _stringParameters.Clear();
    }
    #endregion

    #region Public events

    /// <summary>
    /// Closed occurs when pressing Close button.
    /// </summary>
    public event OnCloseDelegate OnCloseEvent;

    /// <summary>
    /// Raises when pressing Close button.
    /// </summary>
    public void OnClose()
    {
      // BeginInvoke raises the sink asynchronously, so the dialog thread does not wait for the
      // host.
      OnCloseEvent?.BeginInvoke(null, null);
    }

    /// <summary>
    /// Export occurs when pressing Export button.
    /// </summary>
    public event OnExportDelegate OnExportEvent;

    /// <summary>
    /// On export active configuration.
    /// </summary>
    public void OnExport()
    {
      // This expects the "Project - Config" text from the view model and splits it at the " - "
      // between the names, so a '-' inside a name stays in it. A name that contains " - " itself
      // splits into more than two parts, the parameters are left unchanged, and the export event is
      // still raised.
      string[] splittedString = (_exportDeclarationsDialogViewModel.ActiveConfig ?? string.Empty).Split(new[] { " - " }, StringSplitOptions.None);

      if (splittedString.Length == 2)
      {
        // Clearing removes ActivePrj and ActiveConfig, so only the export pair remains for the
        // host to read.
        ClearParameters();

        AddStringParameter("ExportPrj", splittedString[0].Trim(' '));
        AddStringParameter("ExportConfig", splittedString[1].Trim(' '));
      }

      OnExportEvent?.BeginInvoke(null, null);
    }

    #endregion

    private ExportDeclarationsDialog _exportDeclarationsDialog;
    private ExportDeclarationsDialogViewModel _exportDeclarationsDialogViewModel;

    private Thread _managedClientThread;
    private ThreadStart _clientThreadStart;

    private Point _startPosition;
    private WindowWrapper _unmanagedParentWindow; //// Windows handle (Parent)

    private IntPtr _comSinkIUnknownPtr; //// Reference c++ Client
    private IExportDeclarationsClientCallback _comSink;

    private readonly Dictionary<string, string> _stringParameters;
  }
}
