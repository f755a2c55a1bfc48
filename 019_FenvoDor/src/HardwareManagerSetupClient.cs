using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvoDor.ViewClasses;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using FenvoDor.Interfaces;
using FenvoDor.Properties;

namespace FenvoDor
{
	/// ****************************************************************************
	/// <summary>
	/// HardwareManagerSetupClient : is an implementation of the hardware manager setup client
	/// component. It is loaded into the host container as an ActiveX.
	/// Events are sent to the callback object, implemented in unmanaged code, using COM interop.
	/// </summary>
	/// ****************************************************************************
	[Guid("621528B5-1BF8-4e3c-83A6-01CDA7AFF52F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IHardwareManagerSetupCallback))]
	[ComVisible(true)]
	public class HardwareManagerSetupClient : IHardwareManagerSetupClient
	{
        //---------------------------------------------
        //			Private Members
        //---------------------------------------------
		private HardwareManagerSetupView _hardwareManagerSetupView;  // Winforms UserControl holding the actual setup view code
		private IntPtr			_hWnd;					// the HWND identifying the window assigned to this ActiveX

		private bool			_bShowOnInit;			// whether the UserControl window assigned to this ActiveX should
														// be visible if the top-level ActiveX window is set visible.  
														// If false, inactive but visible initially.

		private HardwareManagerClient _hardwareManagerClient;
        private IntPtr		_comSinkIUnknownPtr;
		private IHardwareManagerSetupCallback		_comSink;
		private bool        _bDisposed;

		//---------------------------------------------
        //			Construction/Destruction
        //---------------------------------------------

		public HardwareManagerSetupClient()
		{ 
			// set up the initial window to be invisible with ownership correct for top-level window
			_hWnd				= IntPtr.Zero;
			_bShowOnInit		= false;

            _bDisposed = false;
		}

		public void Dispose()
		{
			// Dispose may be called more than once. Only the first call does any work, because the
			// flag is set before anything else.
			if (_bDisposed)
            {
                return;
            }
            _bDisposed = true;

            // The view is disposed through BeginInvoke so that Dispose runs on its UI thread and
            // the caller does not wait for it. This is skipped when the handle was never created
            // or disposal is already in progress.
            if (_hardwareManagerSetupView.IsHandleCreated &&
                !_hardwareManagerSetupView.Disposing)
            {
                _hardwareManagerSetupView.BeginInvoke(
                    new Action(() =>
                    {
                        _hardwareManagerSetupView.Dispose();
                    }));
            }

            // release the .NET reference count
            try
            {
                // FinalReleaseComObject drops every runtime-callable-wrapper reference to the
                // sink. A nonzero result means the wrapper is still alive, and the fields are then
                // kept as they are.
                if (Marshal.FinalReleaseComObject(_comSink) != 0)
                {
                    return;
                }
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }

            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
         }

         /// *****************************************************************************
        /// <summary>
        /// ConnectToHardwareManagerSetupView : called by the ActiveX container to provide the
        /// hardware manager setup user interface.  
        /// </summary>
        /// <param name="unknownPtr">IUnknown pointer to the ActiveX sink provided by the
        /// container through which events will be sent to the sink.</param>
		/// <param name="bShow">whether the container wants the setup UI view
		/// to be set visible immediately</param>
		/// <returns>The HWND of the toplevel ActiveX child hosting the UserControl
		/// </returns>
		/// *****************************************************************************/
		public IntPtr ConnectToHardwareManagerSetupView(IntPtr unknownPtr, bool bShow)
		{
			_comSinkIUnknownPtr				= unknownPtr;
			// The sink has to exist before the events below are wired to its methods.
			_comSink							= (IHardwareManagerSetupCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
			

			// Initialize the class level stuff
			_bShowOnInit						= bShow;

			// Event handlers connect ourselves to the managed world, then the managed world connects to COM
			OpenMDIWindowInJetSymMethod		+= _comSink.OpenMDIWindowInJetSym;
			// All forwarding events are wired before the view is created, so anything the view
			// raises during creation already reaches the native sink.
			HandleKeyDownMethod				+= _comSink.HandleKeyDown;
			DeleteSetupOrOsciFileMethod		+= _comSink.DeleteSetupOrOsciFile;
			NewFileMethod					+= _comSink.NewFile;
			GetWorkspacePaneStateMethod		+= _comSink.GetWorkspacePaneState;
			SetWorkspacePaneStateMethod		+= _comSink.SetWorkspacePaneState;
			GetRegularGlobalFontMethod		+= _comSink.GetRegularGlobalFont;
			
			// This creates the view and fills _hWnd. If creation fails, the exception is caught
			// inside and _hWnd stays IntPtr.Zero, which is then returned to the container.
			RunManagedClient();

			// Return the hWnd of the main ActiveX window 
			return _hWnd;
		}

		/// ********************************************************************
        /// <summary>
		/// RunManagedClient : called initially to create the TopLevel UserControl Window.
		/// </summary>
		/// *********************************************************************
		private void RunManagedClient()
		{
			try
			{
				// Startup the form and set visible if requested.
				_hardwareManagerSetupView					= new HardwareManagerSetupView(this);

				// TopLevel must be false before the handle is created, so the window can be
				// parented as a child of the ActiveX host.
				_hardwareManagerSetupView.TopLevel			= false;
				_hWnd										= _hardwareManagerSetupView.CreateHwnd(_bShowOnInit);

				// The host application seems to change the current UI culture - hack to have it back to English
				if (Thread.CurrentThread.CurrentUICulture != null)
				{
					CultureInfo oci = Thread.CurrentThread.CurrentUICulture;

					System.Resources.ResourceManager rm = Resources.ResourceManager;
					string deleteText = rm.GetString("Delete");
					// isEnglishText is true when the "Delete" resource resolves to the English text. That
					// means no translation was picked up for the current culture.
					bool isEnglishText = deleteText == "Delete";
					

					// The culture is switched to en-US only when the UI culture is German and the
					// English text came back. Any other culture is left untouched.
					if (String.Compare(oci.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0 &&
						isEnglishText)
					{
						Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
					}
				}

				

				// The view is shown here only when bShow was false. When bShow is true, visibility
				// is left to CreateHwnd.
				if (!_bShowOnInit) 
					_hardwareManagerSetupView.Show ();
			}

			catch( Exception ex )
			{
				// The error is shown to the user and traced, and it is not rethrown to the
				// container.
				MessageBox.Show( ex.Message, _hardwareManagerClient.AppName );
				Trace.WriteLine(ex.ToString());
			}

		}

		/// ********************************************************************
        /// <summary>
		/// EndHardwareManagerSetupViewConnection : called just before termination of the
		/// container so we can release references to objects that might otherwise be in
		/// use while the container is shutting down.
		/// </summary>
		/// *********************************************************************
		public void EndHardwareManagerSetupViewConnection()
		{
			try
			{
				// Exceptions are caught and traced here, so a failing shutdown never propagates
				// back to the container.
				Dispose();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			} 
 		}


		public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
		{
			
			if ((_hardwareManagerSetupView != null) && _hardwareManagerSetupView.IsHandleCreated)
			{
				// Invoke is synchronous. The calling thread blocks until the UI thread has applied
				// the size, and exceptions from the view propagate back to this call.
				_hardwareManagerSetupView.Invoke(new Action(() =>
				{
					_hardwareManagerSetupView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos);
				}));
			}
		}

		/// <summary>
		/// Returns 1 on success and -1 if loading throws. It also returns 1 when the handle does
		/// not exist yet, even though nothing was loaded in that case.
		/// </summary>
		public int LoadProject(string strPrjName, string[] arrConfigs, string strActiveConfig, string[] arrSetupFiles, string[] arrOsciFiles)
		{
			try
			{
				if (_hardwareManagerSetupView.IsHandleCreated)
				{
					// Exceptions thrown inside LoadSetupData come back through Invoke and are
					// caught below.
					_hardwareManagerSetupView.Invoke(new Action(() =>
					{
						_hardwareManagerSetupView.LoadSetupData(strPrjName, arrConfigs, strActiveConfig, arrSetupFiles, arrOsciFiles);
					}));
				}
			}

			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, _hardwareManagerClient.AppName );
				Trace.WriteLine(ex.ToString());

				return -1;
			}

			return 1;			// this call succeeded
		}

		public void ClearProjectTree()
		{
			if (_hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.Invoke(new Action(() =>
				{
					_hardwareManagerSetupView.ClearProjectTree();
				}));
			}
		}

		public void SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace)
		{
			if (_hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.SetActiveProjectAndConfiguration(strPrj, strConfig, nPrjPosInWorkspace)));
			}
		}

		public void SetHardwareManagerClient(IHardwareManagerClient hwmClient)
		{
			// Only the concrete HardwareManagerClient is accepted. Any other implementation leaves
			// the field null and registers no callbacks.
			_hardwareManagerClient = hwmClient as HardwareManagerClient;

			if (_hardwareManagerClient == null) return;

			// These register the view-forwarding callbacks below with the client, so axis changes
			// reach the setup tree.
			_hardwareManagerClient.AddAxisConfigurationCallback(AddAxisConfigurationCallback);
			_hardwareManagerClient.DeleteAxisConfigurationCallback(DeleteAxisConfigurationCallback);
			_hardwareManagerClient.ChangeAxisNameCallback(ChangeAxisNameCallback);
		}

		public HardwareManagerClient GetHardwareManagerClient()
		{
			return _hardwareManagerClient;
		}

		// Callbacks to join to _hardwareManagerClient
		public void AddAxisConfigurationCallback(string strPrj, string strConfig, Solnolia.Common.Hardware.IAxis axisData, Solnolia.Common.Hardware.IAxisGroup axisGroupData)
		{
			// Callbacks that arrive before the view has a handle are dropped, not queued.
			if (!_hardwareManagerSetupView.IsHandleCreated)
			{
				return;
			}
			AddAxisConfigurationCallbackDelegate del = _hardwareManagerSetupView.AddAxisConfigurationCallback;
			_hardwareManagerSetupView.Invoke(del, strPrj, strConfig, axisData, axisGroupData);
		}

		public void DeleteAxisConfigurationCallback(string strPrj, string strConfig, string strAxisName, string strAxisGroupName)
		{
			if (!_hardwareManagerSetupView.IsHandleCreated)
			{
				return;
			}
			DeleteAxisConfigurationCallbackDelegate del = _hardwareManagerSetupView.DeleteAxisConfigurationCallback;
			_hardwareManagerSetupView.Invoke(del, strPrj, strConfig, strAxisName, strAxisGroupName);
		}

		public void ChangeAxisNameCallback(string strPrj, string strConfig, string strOldName, string strNewName)
		{
			if (!_hardwareManagerSetupView.IsHandleCreated)
			{
				return;
			}
			ChangeAxisNameCallbackDelegate del = _hardwareManagerSetupView.ChangeAxisNameCallback;
			// Unlike the add and delete callbacks, a rename is posted asynchronously, and the
			// caller does not wait for the tree update.
			_hardwareManagerSetupView.BeginInvoke(del, strPrj, strConfig, strOldName, strNewName);
		}

		public HardwareConfiguration GetHardwareConfiguration(string strPrj, string strConfig)
		{
			return _hardwareManagerClient.GetHardwareConfiguration(strPrj, strConfig);
		}

		// OpenMDIWindowInJetSym event thrown from jetsym project when selecting an axis with the jetsym parameterization
		// or when selecting a setup or an osci
		public event OpenMDIWindowInJetSymDelegate OpenMDIWindowInJetSymMethod;
		public void OpenMDIWindowInJetSym(string strMDIWindowID, string strFileName)
		{
			// With no subscriber, the call is silently ignored. The subscriber is normally the
			// native sink wired in ConnectToHardwareManagerSetupView.
			if (OpenMDIWindowInJetSymMethod != null)
			{
				OpenMDIWindowInJetSymMethod(strMDIWindowID, strFileName);
			}
		}

		// AddNewSetupFile event thrown from the unmanaged layer when a setup has been renamed or added
		public void AddNewSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action( () => _hardwareManagerSetupView.AddNewSetupFile(strFilePath, strFolder, strPrj, bIsFolder)));
			}
		}

		// DeleteSetupFile event thrown from the unmanaged layer when a setup has been deleted
		public void DeleteSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.DeleteSetupFile(strFilePath, strFolder, strPrj, bIsFolder)));
			}
		}

		// AddNewOsciFile event thrown from the unmanaged layer when an osci has been renamed or added
		public void AddNewOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder, bool bIsExtendedOsci)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action( () => _hardwareManagerSetupView.AddNewOsciFile(strFilePath, strFolder, strPrj, bIsFolder, bIsExtendedOsci)));
			}
		}

		// DeleteOsciFile event thrown from the unmanaged layer when a osci has been deleted
		public void DeleteOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.DeleteOsciFile(strFilePath, strFolder, strPrj, bIsFolder)));
			}
		}

		// RenameFile event thrown from the unmanaged layer when a dir or file has been renamed
		public void RenameFile(string strOldFilePath, string strNewFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.RenameFile(strOldFilePath, strNewFilePath, strFolder, strPrj, bIsFolder)));
			}
		}

		// HandleKeyDown event thrown from HardwareManagerSetup when a key has been pressed
		public event HandleKeyDownDelegate HandleKeyDownMethod;
		public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
		{
			if (HandleKeyDownMethod != null)
			{
				HandleKeyDownMethod(nKeyCode, bAlt, bShift, bControl);
			}
		}

		// event to handle remove a configuration of a project
		public void RemovePrjConfig(string strPrj, string strConfig)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.RemovePrjConfig(strPrj, strConfig)));
			}
		}

		// event to handle that all configurations of a project have been refreshed
		public void RefreshPrjConfig(string strPrj, string[] arrConfigs)
		{
			if (_hardwareManagerSetupView.IsHandleCreated == true)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.CheckConfigurations(strPrj, arrConfigs)));
			}
		}

		// Activate : called when to show the View window.
		public void ActivateView(bool bActivate)
		{
			if (_hardwareManagerSetupView.IsHandleCreated)
			{
				// This is posted asynchronously, so activation can be requested from any thread
				// without blocking.
				_hardwareManagerSetupView.BeginInvoke(new Action(() => _hardwareManagerSetupView.ActivateView(bActivate)));
			}
		}

		// event that is raised when setup is activated by keyboard shortcut
		public void SetFocus()
		{
			if(_hardwareManagerSetupView.IsHandleCreated)
			{
			   _hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.SetFocus()));
			}
		}

		// invalidates the view asynchronously
		public void InvalidateView(IntPtr wParam)
		{
			if ((_hardwareManagerSetupView != null) && _hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.BeginInvoke(new Action(() => _hardwareManagerSetupView.InvalidateView(wParam)));
			}
		}

		// DeleteSetupOrOsciFile event thrown from ini, when setup is deleted in hardware model
		public event DeleteSetupOrOsciFileDelegate DeleteSetupOrOsciFileMethod;
		public void DeleteSetupOrOsciFile(string strPrj, string strPath, string strFileName)
		{
			if (DeleteSetupOrOsciFileMethod != null)
			{
				// Delegate.BeginInvoke runs the handler on a thread-pool thread. The caller
				// returns at once and never sees the handler's result or exceptions.
				DeleteSetupOrOsciFileMethod.BeginInvoke(strPrj, strPath, strFileName, null, null);
			}
		}


		public event NewFileDelegate NewFileMethod;
		public void NewFile(string strPrj, string strPath, bool bSetup, bool bOsci)
		{
			if (NewFileMethod != null)
			{
				// This is asynchronous, like DeleteSetupOrOsciFile. The native sink is called from
				// a thread-pool thread.
				NewFileMethod.BeginInvoke(strPrj, strPath, bSetup, bOsci, null , null);
			}
		}
		
		// Method that allows to close an opened context menu strip
		// this is done when jumping to another documents, so the user can not manipulate the old selection from where the context menu was opened.
		public void CloseContextMenuStrip()
		{
			if ((_hardwareManagerSetupView != null) && _hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.CloseContextMenuStrip()));
			}
		}

		/// <summary>
		/// Event from native to check the open pane state of the hardware model
		/// </summary>
		/// <returns>1 if pane is open, else 0; -1 if no handler is connected</returns>
		public event GetWorkspacePaneStateDelegate GetWorkspacePaneStateMethod;
		public int GetWorkspacePaneState()
		{
			// The value stays -1 when no handler is connected.
			int nPaneState = -1;
			if (GetWorkspacePaneStateMethod != null)
			{
				nPaneState = GetWorkspacePaneStateMethod();
			}
			return nPaneState;
		}

		/// <summary>
		/// Event from native layer to save the set flags of hardware manager pane
		/// </summary>
		public event SetWorkspacePaneStateDelegate SetWorkspacePaneStateMethod;
		public void SetWorkspacePaneState(int nPaneState)
		{
			if (SetWorkspacePaneStateMethod != null)
			{
				// This is asynchronous, so the pane state is saved without blocking the caller.
				SetWorkspacePaneStateMethod.BeginInvoke(nPaneState, null, null);
			}
		}

		/// <summary>
		/// Event from native layer to get the regular global font in the JetSym
		/// </summary>
		public event GetRegularGlobalFontDelegate GetRegularGlobalFontMethod;
		public void GetRegularGlobalFont(ref string strFaceName, ref float fSize)
		{
			// With no handler, both ref arguments come back unchanged. Callers should pass
			// sensible defaults.
			if(GetRegularGlobalFontMethod != null)
			{
				GetRegularGlobalFontMethod(ref strFaceName, ref fSize);
			}
		}

		public void AddUnavailableProjectEntry(string strPrjName)
		{
			if (_hardwareManagerSetupView != null && _hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.AddUnavailableProjectEntry(strPrjName)));
			}
		}

		public void DeleteProjectEntry(string strPrjName)
		{
			if (_hardwareManagerSetupView != null && _hardwareManagerSetupView.IsHandleCreated)
			{
				_hardwareManagerSetupView.Invoke(new Action(() => _hardwareManagerSetupView.DeleteProjectEntry(strPrjName)));
			}
		}
	}
}
