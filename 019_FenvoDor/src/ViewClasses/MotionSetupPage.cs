/*
 * Hosts a motion setup web page in a WebBrowser and talks to its script through InvokeScript.
 * NavigateToURL runs GoToURL either directly or through the nested AsyncPageUpdater, which
 * coalesces repeated requests onto the form's thread. Navigated records the first frame URL.
 * DocumentCompleted for that URL pushes the setup mode, finds the document's native window through
 * COM and starts a two-second timer. Each tick reads that window's clip box with GDI and hands it,
 * on the form's thread, to the page when it changed. Reload clears the recorded URL so a new
 * navigation is accepted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Solnolia.Common;
using FenvoDor.Interop;

namespace FenvoDor.ViewClasses
{
  
  // ReSharper disable once InconsistentNaming
  public class MotionSetupPage : Form
  {
#pragma warning disable CS1591
    /// <summary>
    /// Native calls used by TimerElapsed to read the clip box of the browser's window; each GetDC
    /// is paired with ReleaseDC.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetDC")]
    public static extern IntPtr GetDC(IntPtr hwnd);

    [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
    public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

    /// <summary>
    /// Field order matches the native RECT layout that GetClipBox fills by reference.
    /// </summary>
    public struct Rect
    {
      public int left;
      public int top;
      public int right;
      public int bottom;
    }

    [DllImport("gdi32.dll", EntryPoint = "GetClipBox")]
    public static extern int GetClipBox(IntPtr hdc, ref Rect rect);
#pragma warning restore CS1591

    #region private member variables

    /// <summary>
    /// Coalesces navigation requests and runs GoToURL on the form's thread.
    /// </summary>
    private readonly AsyncPageUpdater _pageUpdate;
    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;
    private string _strURL;
    /// <summary>
    /// URL from the first Navigated event after a reset; DocumentCompleted acts only for this URL,
    /// and NavigateToURL ignores calls while it is set.
    /// </summary>
    private Uri _frameUrl;
    /// <summary>
    /// (-1,-1,-1,-1) marks the clip box as unknown, so the next poll always differs and resends it.
    /// </summary>
    private Rectangle _browserClipRect;
    /// <summary>
    /// Cleared when a navigation starts and set on completion; clip boxes are sent to the page only
    /// while it is set.
    /// </summary>
    private bool _bDocumentCompleted;
    /// <summary>
    /// Native window of the document, found by IdentifyBrowserHwnd; while it is zero, timer ticks
    /// do nothing.
    /// </summary>
    private IntPtr _hwndBrowser;
    /// <summary>
    /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so TimerElapsed has to marshal
    /// back to the form.
    /// </summary>
    private readonly System.Timers.Timer _timer;      
    /// <summary>
    /// Invoked with null after each DocumentCompleted that matches _frameUrl.
    /// </summary>
    private AsyncCallback _reloadCompletedCallback;
    /// <summary>
    /// Cached document for CheckClipBox, dropped on each navigation.
    /// </summary>
    private HtmlDocument _htmlDoc;
    private Stopwatch _stopwatch = new Stopwatch();
    private readonly bool PerformanceLoggingEnabled = SpecialOptions.Eval.LogLevel != System.Diagnostics.SourceLevels.Off;
    private IContainer components;
    private MyWebBrowser webBrowserMotionSetup;

#endregion private member variables

#region c'tor/d'tor
		public MotionSetupPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, string strURL)
		{
      _pageUpdate = new AsyncPageUpdater(GoToURL, this);
			_mdiView = mdiView;
			_hwmdiClient = hwmdiClient;
			_strURL = strURL;
		  _browserClipRect = new Rectangle(-1, -1, -1, -1);
		  _bDocumentCompleted = false;
		  _timer = new System.Timers.Timer();
		  _timer.Elapsed += TimerElapsed;
		  _timer.Interval = 2000;  // 2 second polling
			InitializeComponent();

			webBrowserMotionSetup.Navigated += WebBrowserMotionSetupNavigated;
			webBrowserMotionSetup.DocumentCompleted += WebBrowserMotionSetupDocumentCompleted;
		  webBrowserMotionSetup.AllowWebBrowserDrop = false;
      webBrowserMotionSetup.IsWebBrowserContextMenuEnabled = false;
      webBrowserMotionSetup.GotFocus += FormGotFocus;
		}

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      // Polling is stopped in both dispose paths.
      _timer.Enabled = false;
      base.Dispose(disposing);
    }

    #endregion c'tor/d'tor

    #region private methods

    private void FormGotFocus(object sender, EventArgs e)
    {
      if (_hwmdiClient != null &&_hwmdiClient.HWMClient != null)
      {  // if we're not currently interacting with a visible mfc menu more, close all mfc visible menus
        _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
      }
    }

    private void WebBrowserMotionSetupDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // DocumentCompleted can fire several times per navigation. Only the event for the recorded
      // URL goes on, and nothing happens before a Navigated event has set it.
      if (_frameUrl == null || _frameUrl != e.Url)
        return;

      _mdiView.UseWaitCursor = false;
			HtmlDocument doc = webBrowserMotionSetup.Document;
			if (doc != null)
			{
			  _bDocumentCompleted = true;
				try
				{
					// A script failure is only traced; the window lookup and the callback still
					// run.
					bool bSetupMode = _hwmdiClient.GetSetupMode();
					doc.InvokeScript("SetOnline", new object[] {bSetupMode});
					doc.InvokeScript("ScrollTo", new object[] {0, 0});
				}
				catch (Exception objExc)
				{
					Trace.WriteLine(objExc.ToString());
				}

			  IdentifyBrowserHwnd();
        // Polling starts only once the native window is known.
        if (_hwndBrowser != IntPtr.Zero)
			    EnableTimer(true);
			}

		  // Execute Callback
      if (_reloadCompletedCallback != null)
        _reloadCompletedCallback.Invoke(null);
		}

		private void WebBrowserMotionSetupNavigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			// The new page gets its own document and the clip box again at the next poll.
			_htmlDoc = null;
			_browserClipRect = new Rectangle(-1, -1, -1, -1);
			// Only the first Navigated after construction or Reload records the URL; later ones
			// leave it in place.
			if (_frameUrl == null)
				_frameUrl = e.Url;
		}

    /// <summary>
    /// Once _frameUrl is set, calls are ignored until Reload clears it.
    /// </summary>
    public void NavigateToURL()
    {
      // Make sure it's only called once after every new navigation process...
      if (_frameUrl != null)
        return;

      // This option skips the coalescing updater and navigates at once on the caller's thread.
      if (SpecialOptions.Motion.Eval.DisableOptimizedJsUpdate)
      {
        GoToURL();
        return;
      }
      _pageUpdate.Update();
    }

    private void GoToURL()
    {
      if (PerformanceLoggingEnabled)
      {
        _stopwatch.Reset();
        _stopwatch.Start();
      }

      try
			{
				lock (this)
				{
				  // The scripting object is set before Navigate, so the new page can reach it
				  // through window.external.
				  if (SpecialOptions.Motion.Eval.TestDotNetInterop)
				  {
				    ComJSApplication comJSApplication = new ComJSApplication(_hwmdiClient);
            webBrowserMotionSetup.ObjectForScripting = comJSApplication;
				  }
          else
          {
            MyJSApplication jsApplication = _hwmdiClient.JSApplicationObj;
            if (jsApplication != null)
              webBrowserMotionSetup.ObjectForScripting = jsApplication;
          }

					_mdiView.UseWaitCursor = true;
				  _bDocumentCompleted = false;
					// Blocks for up to about 3 seconds while a previous load is still busy, before
					// navigating.
					WaitWhileBusy(3000);
					// Also an already loaded URL is navigated to, not refreshed: a refresh raises no
					// Navigated or DocumentCompleted.
					webBrowserMotionSetup.Navigate(_strURL);
				}

			}
			catch (Exception objExc)
			{
				Trace.WriteLine(objExc.ToString());
			}

      if (PerformanceLoggingEnabled)
      {
        Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") + " : " + 
          _hwmdiClient.StrNodeKey + " --->  Refreshing MotionSetup: " + _stopwatch.ElapsedMilliseconds.ToString() + " ms");
      }
		}

		/// <summary>
		/// Polls IsBusy every 200 ms until it is false or the timeout is used up, so 3000 allows at
		/// most 15 sleeps. Exceptions from IsBusy are ignored and the wait goes on.
		/// </summary>
		private void WaitWhileBusy(int timeout)
		{
			for (int x = 0; x < timeout; x += 200)
			{
				try
				{
					if (!webBrowserMotionSetup.IsBusy)
						break;
				}
				catch (Exception){}

				try
				{
				  System.Threading.Thread.Sleep(200);				}
				catch (Exception){}
			}
		}

		public void SetSetupMode(bool bSetupMode)
		{
			HtmlDocument doc = webBrowserMotionSetup.Document;
			if (doc == null)
        return;

      // Resetting the stored clip box makes the next poll resend it after the mode change.
      _browserClipRect = new Rectangle(-1, -1, -1, -1);
			doc.InvokeScript("SetOnline", new object[] { bSetupMode });
		}

		/// <summary>
		/// Returns false without a document or when the script result is not a bool.
		/// </summary>
		public bool IsConnected()
		{
			bool bConnected = false;
			HtmlDocument doc = webBrowserMotionSetup.Document;
			if (doc != null)
			{
				object objBool = doc.InvokeScript("IsConnected"); 
				if (objBool is Boolean)
					bConnected = (Boolean)objBool;

			}
			return bConnected;
		}

		public void Reload(string strURL)
		{
			// Without a document only the URL is stored. With one, clearing _frameUrl lets
			// NavigateToURL accept the new navigation.
			_strURL = strURL;
		  _frameUrl = null;
			if (webBrowserMotionSetup.Document != null)
			  NavigateToURL();
			
		}

		public bool CanClose()
		{
			// Defaults to true, so a page without a document allows closing.
			bool bResult = true;
			HtmlDocument doc = webBrowserMotionSetup.Document;
			if (doc != null)
			{
				// Only a bool returned by the page script changes the result.
				object objResult = doc.InvokeScript("OnCanClose");
				if (objResult is bool)
					bResult = (bool)objResult;
			}
			return bResult;
		}

		public void SetReloadCompletedCallback(AsyncCallback reloadCompletedCallback)
		{
			_reloadCompletedCallback = reloadCompletedCallback;
		}

    /// <summary>
    /// Sends the rectangle to the page only when it differs from the last one sent and the document
    /// has completed. Returns false only when reading the document or calling the script throws.
    /// </summary>
    public bool CheckClipBox(Rectangle rect)
    {
      try
      {
        if (_htmlDoc == null)
          _htmlDoc = webBrowserMotionSetup.Document;

        if (_htmlDoc != null && _browserClipRect != rect && _bDocumentCompleted)
        {
          _browserClipRect = rect;
          _htmlDoc.InvokeScript("SetClipBox", new object[] { _browserClipRect.X, _browserClipRect.Y, _browserClipRect.Right, _browserClipRect.Bottom });
        }
      }
      catch (Exception)
      { // just a protection if someone deletes the handle
        return false;
      }

      return true;
    }

    private void TimerElapsed(Object sender, ElapsedEventArgs e)
    {
      if (_hwndBrowser == IntPtr.Zero)
        return;

      // The DC is released right after the clip box is read, before the rectangle is built from
      // the four edges.
      IntPtr hDC = GetDC(_hwndBrowser);
      Rect clipRect = new Rect();
      GetClipBox(hDC, ref clipRect);
      ReleaseDC(_hwndBrowser, hDC);
      Rectangle rect = new Rectangle(clipRect.left, clipRect.top, clipRect.right, clipRect.bottom);

      // If we are called from timer thread, we have to invoke to thread of
      // the form which owns the browser object, otherwise object will hang
      if (InvokeRequired)
        BeginInvoke(new System.Action(() => CheckClipBox(rect)));
      else
      {
        CheckClipBox(rect);
      }
    }

    public void EnableTimer(bool bOn)
    {
      _timer.Enabled = bOn;
    }

    // The Uniqueidentifier of IOleWindow in C# in order to identify the HTML document window
    private static  Guid _iidIOleWindow = new Guid("00000114-0000-0000-C000-000000000046");

    /// <summary>
    /// Walks up from the document's window through parent until a window is its own parent. It then
    /// queries that window's document for IOleWindow and stores the window handle in _hwndBrowser.
    /// Any failed step returns and leaves _hwndBrowser as it was.
    /// </summary>
    private void IdentifyBrowserHwnd()
    {
      if (webBrowserMotionSetup.Document == null)
        return;

      // We need the outmost IHTMLWindow2 , the first (innermost) IHTMLWindow2 is not what we need.
      // The innermost IHTMLWindow2 is a the parentWindow interface of document object (mshtml.IHTMLDocument2)
      mshtml.IHTMLWindow2 win = ((mshtml.IHTMLDocument2)webBrowserMotionSetup.Document.DomDocument).parentWindow;

      while (true)
      { 
        mshtml.IHTMLWindow2 oHWindow = win.parent;
        if (oHWindow == win)
          break;
        win = oHWindow;
      }

      // Get the IOleWindow* from the IDispatch*. Get the IUnknown* first by QueryInterface and then get the IOleWindow* from RCW.
      IntPtr punkIOleWindow;
      // A nonzero HRESULT means the interface is not available.
      int resQI = Marshal.QueryInterface(Marshal.GetIDispatchForObject(win.document), ref _iidIOleWindow, out punkIOleWindow);
      if (resQI != 0)
        return;

      object oIOleWindow = Marshal.GetObjectForIUnknown(punkIOleWindow);
      if (oIOleWindow == null)
        return;

      if (oIOleWindow is IOleWindow olw)
      {
        olw.GetWindow(ref _hwndBrowser);
      }
    }

    public void FormIsClosing()
    {
      // Stops the clip-box polling.
      EnableTimer(false);
    }
#endregion private methods

    #region designer

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionSetupPage));
      webBrowserMotionSetup = new MyWebBrowser();
      SuspendLayout();
      webBrowserMotionSetup.AllowWebBrowserDrop = false;
      resources.ApplyResources(webBrowserMotionSetup, "webBrowserMotionSetup");
      webBrowserMotionSetup.MinimumSize = new Size(20, 20);
      webBrowserMotionSetup.Name = "webBrowserMotionSetup";
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      ControlBox = false;
      Controls.Add(webBrowserMotionSetup);
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "MotionSetupPage";
      ShowIcon = false;
      ShowInTaskbar = false;
      ResumeLayout(false);
    }

    #endregion designer

    /// <summary>
    /// Runs an action on the form's UI thread through BeginInvoke and coalesces requests. Calls
    /// made while a run is in progress only set a flag, and after that run ends exactly one more
    /// run is posted. Three Update calls during a run therefore lead to a single further run.
    /// </summary>
    private class AsyncPageUpdater
    {
      private readonly Action _action;
      private readonly Form _form;
      private bool _updateRequired;
      private bool _updateRunning;
      private readonly object _syncLock = new object();

      public AsyncPageUpdater(Action action, Form form)
      {
        _action = action;
        _form = form;
      }

      public void Update()
      {
        lock (_syncLock)
        {
          // The flag is set before the running check, so a request that arrives during a run is
          // picked up by the finally block.
          _updateRequired = true;
          if (_updateRunning)
            return;
        }

        ExecuteAction();
      }

      private void ExecuteAction()
      {
        lock (_syncLock)
        {
          if (_updateRequired && !_updateRunning)
          {
            _updateRunning = true;
            _form.BeginInvoke(new MethodInvoker(PerformAction));
          }
        }
      }

      private void PerformAction()
      {
        lock (_syncLock)
        {
          // Cleared before the action runs, so a request made during the action schedules another
          // run.
          _updateRequired = false;
        }

        try
        {
          // Exceptions from the action are swallowed and the finally block still resets the
          // running flag.
          _action();
        }
        catch
        {
        }
        finally
        {
          lock (_syncLock)
          {
            _updateRunning = false;
          }

          ExecuteAction();
        }
      }
    }
  }



  /// <summary>
  /// A WebBrowser that consumes F10 key-down and Alt key-up before the browser handles them;
  /// returning true marks the message as handled, and other keys go to the base processing.
  /// </summary>
  public class MyWebBrowser : WebBrowser
  {
    public override bool PreProcessMessage(ref Message msg)
    {
      const int WM_KEYDOWN = 0x100;
      const int WM_KEYUP = 0x101;
      const int WM_SYSKEYDOWN = 0x104;
      const int WM_SYSKEYUP = 0x105;
      switch (msg.Msg)
      {
        case WM_KEYDOWN:
        case WM_SYSKEYDOWN:
          if ((Int64)msg.WParam == 121) // F10
            return true;
          break;
        case WM_KEYUP:
        case WM_SYSKEYUP:
          if ((Int64)msg.WParam == 18) // ALT
            return true;
          break;
      }

      return base.PreProcessMessage(ref msg);
    }
  }
}
