using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;

using Solnolia.Common.LibraryManager;

namespace FenvoDor
{
	/// <summary>
	/// This is the main object exposed as COM object. It handles all the basic functions requested
	/// by COM clients.
	/// To be able to expose the class as COM object in addition to attribute definitions, one also has to 
	/// register the assembly for COM interop. Then the application can be 
	/// used from COM clients.
	/// </summary>
	/// <example>
	/// To add assembly to the GAC: gacutil /i FenvoDor.dll
	/// To register for COM: regasm FenvoDor.dll /codebase [maybe also c++: regasm FenvoDor.dll /codebase /tlb (to generate .tlb) ]
	/// To unregister from GAC: gacutil /u FenvoDor
	/// To unregister from COM: regasm FenvoDor.dll /unregister
	/// Regasm should be lauched from the command line of the install directory.
	/// Otherwise, there will probably be a System.IO.FileNotFoundException: "Could not load file or assembly 'FenvoDor'
	/// or one of its dependencies. The system can not find the file specified."
	/// 
	/// To list all registered Libraries: regasm /m
	/// 
	/// Regasm has to be called as an Administrator.
	/// </example>

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("D81BEBDC-AD02-40CB-ABD2-91D976732920")]
	public class OverviewClient : IOverviewClient
	{
		#region Public Members

		/// <summary>
		/// Constructor for the OverviewClient ComServerApplication.
		/// </summary>
		public OverviewClient()
		{
			// Zero until RunManagedClient succeeds; a failed start leaves it zero, and that is
			// what ConnectToOverview returns.
			_hWnd = IntPtr.Zero;
		}

		#endregion

		#region Implementation of IOverviewClient

		/// <summary>
		/// This method connects the com client to the overview object and returns the hwnd of
		/// it to the com client.
		/// </summary>
		/// <param name="unknownPtr">The IUnknown interface pointer (com) of the COM sink of the caller.</param>
		/// <param name="bShow">True if the overview should be directly visible, false if not.</param>
		/// <param name="parentHwnd">hwnd of the parent window.</param>
		/// <param name="bInvisible">Invisible mode flag.</param>
		public IntPtr ConnectToOverview(IntPtr unknownPtr, bool bShow, IntPtr parentHwnd, bool bInvisible)
		{

			#region Preconditions and Initialization

			// The sink pointer and the invisible flag are stored here but not read again in this
			// class.
			_comSinkIUnknownPtr = unknownPtr;
			_bShowOnInit = bShow;
			_bInvisible = bInvisible;

			// A zero parent handle leaves any earlier wrapper in place rather than clearing it.
			if (!parentHwnd.Equals(IntPtr.Zero))
			{
				_unmanagedParentWindow = new WindowWrapper(parentHwnd);
			}

			#endregion

            // Calling RunManagedClient() starts the UI the first time!
            //
            // Creates an Overview.
			RunManagedClient();

			// Returns IntPtr.Zero if the view could not be created, because RunManagedClient
			// swallows the exception.
			return _hWnd;
		}

		private void RunManagedClient()
		{
			try
			{
				_overviewHostView = new OverviewHostView();
				// A non-top-level form is needed so its window can be hosted as a child of the
				// native host.
				_overviewHostView.TopLevel = false;

                // The handle is created before the culture switch below, so texts built while
                // creating the handle use the culture that was in effect before.
                _hWnd = _overviewHostView.CreateHwnd(_bShowOnInit);

				// If we are not german, then change culture to EN-US to hide dirty build no German texts
				if(Thread.CurrentThread.CurrentUICulture != null)
				{
					CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
					// Switches to en-US only when the UI language is German and the resource
					// string still reads "Delete", which means no German text is present.
					if((string.Compare(ci.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0) && Resources.Delete == "Delete") 
						Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				}

				// Show is called only when the overview was not asked to be shown on init.
				if(_bShowOnInit == false)
				{
				    _overviewHostView.Show();
				}
			}
			catch (Exception exception)
			{
				// Any failure is traced and swallowed; callers notice it only through a zero
				// handle.
				Trace.WriteLine(exception);
			}
		}

		public void SetOverviewElementHost()
		{
		    // Throws NullReferenceException if ConnectToOverview was never called or the view
		    // could not be created.
		    _overviewHostView.OpenForm();
		}

	    public void ResetOverviewElementHost()
	    {
	        _overviewHostView.FormIsClosing();
	    }

		public void EndOverview()
		{
			try
			{
				// A null view makes Dispose throw; that exception is caught and written to the
				// console.
				_overviewHostView.Dispose();
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}

        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            // Calls made before the handle exists are ignored and not queued.
            if (_overviewHostView != null && _overviewHostView.IsHandleCreated)
            {
                _overviewHostView.SetSizeAndPos(nWidth,nHeight,nxPos,nyPos);
            }
        }
		#endregion

		#region Members

		private IntPtr _hWnd;
		private bool _bShowOnInit;
        private bool _bInvisible;
		private IntPtr _comSinkIUnknownPtr;
		private WindowWrapper _unmanagedParentWindow;

		private OverviewHostView _overviewHostView;
		#endregion
	}
}
