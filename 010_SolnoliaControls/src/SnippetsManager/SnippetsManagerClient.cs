/*
 * Exposes a COM-visible client that shows the snippets manager WPF dialog on its own STA
 * background thread and reports results back to a native caller. The caller first passes an
 * IUnknown pointer to InitSnippetsManager, which wraps it as the callback sink and subscribes the
 * sink's OnOk to OnOkEvent. ShowSnippetsManagerDialog then starts the dialog thread, and OnOk
 * forwards a modified flag to the sink. EndSnippetsManager unsubscribes and releases the sink.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls.Properties;
using Point = System.Windows.Point;

namespace Solnolia.Controls.SnippetsManager
{
  [Guid("E26748C7-CA3B-4F5F-AB84-F4D8A8EC865E")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces(typeof(ISnippetsManagerCallback))]
  [ComVisible(true)]
  public class SnippetsManagerClient: ISnippetsManagerClient
  {
    private SnippetsManagerDialog _snippetsManagerDialog;
    private Thread _managedClientThread;
    private ThreadStart _clientThreadStart;
    private Point _startPosition;
    private WindowWrapper _unmanagedParentWindow;

    private IntPtr _comSinkIUnknownPtr;
    private ISnippetsManagerCallback _comSink;
    private int _nLetterMode;

    #region ISnippetsManagerClient Members
    public void InitSnippetsManager(IntPtr unknownPtr)
    {
      _comSinkIUnknownPtr = unknownPtr;
      // The runtime callable wrapper is kept in _comSink and released in Dispose; it stays
      // subscribed to OnOkEvent until then.
      _comSink = (ISnippetsManagerCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
      OnOkEvent += _comSink.OnOk;
    }

    public void EndSnippetsManager()
    {
      Dispose();
    }

    public void ShowSnippetsManagerDialog(IntPtr parentHWND, int nLetterMode, int xPos, int yPos)
    {
      _clientThreadStart = RunManagedClient;
      _managedClientThread = new Thread(_clientThreadStart)
      {
        IsBackground = true,
        Name = "SnippetsManagerClient_MainThread"
      };
      // WPF windows need a single-threaded apartment, and the apartment state must be set before
      // Start; as a background thread it cannot keep the process alive on its own.
      _managedClientThread.SetApartmentState(ApartmentState.STA);
      _nLetterMode = nLetterMode;

      // A zero handle gives the dialog no native owner window.
      if (!(parentHWND.Equals(IntPtr.Zero)))
        _unmanagedParentWindow =  new WindowWrapper(parentHWND);

      // Negative coordinates mean no start position was given.
      if (xPos > -1 && yPos > -1)
        _startPosition = new Point(xPos, yPos);

      _managedClientThread.Start();
    }

    public bool GetModified()
    {
      // The dialog is created on the thread started by ShowSnippetsManagerDialog, so this needs
      // that thread to have created it first.
      return _snippetsManagerDialog.GetModified();
    }
    #endregion

    private void RunManagedClient()
    {
      try
      {
        //Fix for German-Version of JetControls:the Buttons are overlapping
        if (Thread.CurrentThread.CurrentUICulture != null)
        {
          var culture = Thread.CurrentThread.CurrentUICulture;
          // is the current UI-language the German language?
          var isGermanUi = string.Compare(culture.ThreeLetterWindowsLanguageName, @"DEU",
            StringComparison.OrdinalIgnoreCase) == 0;
          // Resources are in German?
          var isGermanResource = Resources.ButtonCancel != "Cancel";
          // Overwrite the CurrentUICulture with the english version 
          if (isGermanUi && !isGermanResource)
          {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
          }
        }

          _snippetsManagerDialog = new SnippetsManagerDialog(this, _nLetterMode);
        _snippetsManagerDialog.ShowDialog(_unmanagedParentWindow, new System.Drawing.Size(750, 550)); 
      }
      catch (System.Windows.Markup.XamlParseException)
      {
        MessageBox.Show(@"SnippetsManager-Dialog: Ressources are not up to date!" + "\n" + @"Please consider using the english Version. (JetSymENU.cmd)");
      }
    }

    #region CallbackDelegates
    public event OnOkDelegate OnOkEvent;

    public void OnOk(bool bModified)
    {
      // BeginInvoke runs the subscribers asynchronously, so the caller of OnOk does not wait for
      // the COM callback to finish.
      if (OnOkEvent != null)
        OnOkEvent.BeginInvoke(bModified, null, null);
    }
    #endregion


    #region Cleanup

    public void Dispose()
    {
      // When no sink was set, FinalReleaseComObject throws ArgumentNullException on the null
      // argument, which is swallowed so the fields are still cleared; a nonzero returned count
      // leaves them untouched.
      if (_comSink != null)
        OnOkEvent -= _comSink.OnOk;
      try
      {
        if (Marshal.FinalReleaseComObject(_comSink) != 0)
          return;
      } 
      catch (ArgumentNullException) {}
      catch (ArgumentException) {}
      _comSink = null;
      _comSinkIUnknownPtr = IntPtr.Zero;
    }
    #endregion
  }
}
