using System;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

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
	[Guid("BA8B86DC-25A8-41A7-906A-A27B2F33C49F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
    public class FeedbackClient : IFeedbackClient
    {
        #region Public Members

        /// <summary>
        /// Constructor for the FeedbackClient ComServerApplication.
        /// </summary>
        public FeedbackClient()
        {
            _mapParameters = new Dictionary<string, string>();
        }
        #endregion

        #region Implementation of IFeedbackClient

        /// <summary>
        /// This method shows the feedback dialog on the given position.
        /// </summary>
        /// <param name="parentHWND">hwnd of the parent</param>
        /// <param name="xPos">X-position</param>
        /// <param name="yPos">Y-position</param>
        public void ShowFeedbackDialog(IntPtr parentHWND, int xPos, int yPos)
        {
            // A zero handle keeps the previous parent, or none, so the dialog has no owner.
            if(!parentHWND.Equals(IntPtr.Zero))
            {
                _unmanagedParentWindow = new WindowWrapper(parentHWND);
            }

            // A negative coordinate on either axis keeps the previous start position, which is
            // (0,0) on first use.
            if(xPos > -1 && yPos > -1)
            {
                _startPosition = new Point(xPos, yPos);
            }

            Thread managedThread;

            // Set the thread STA and Background for invisible form.
            managedThread = new Thread(RunManagedClient) { IsBackground = true, Name = "FeedbackClient_MainThread" };

            // Windows Forms needs an STA thread; this must be set before Start.
            managedThread.SetApartmentState(ApartmentState.STA);
            managedThread.Start();
        }

        /// <summary>
        /// Does nothing; the dialog ends only when the user closes it.
        /// </summary>
        public void EndFeedbackDialog()
        {
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Runs on the new STA thread, so the culture change affects only that thread.
        /// </summary>
        private void RunManagedClient()
        {
            // If we are not german, then change culture to EN-US to hide dirty build no German texts
            if (Thread.CurrentThread.CurrentUICulture != null)
            {
                CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                if ((string.Compare(ci.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0) && Resources.Delete == "Delete")
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }

            _feedbackDialog = new FeedbackDialog(this);
            // A null owner shows the dialog with no parent window.
            _feedbackDialog.ShowDialog(_unmanagedParentWindow);
        }

        public void AddParameter(string strKey, string strValue)
        {
            // The indexer alone would already overwrite; removing first has the same result.
            if (_mapParameters.ContainsKey(strKey))
            {
                // Remove current entry.
                _mapParameters.Remove(strKey);
            }

            // Store the (new) value.
            _mapParameters[strKey] = strValue;   
        }
        
        public string GetParameter(string strKey)
        {
            // Returns null for an unknown key instead of throwing. A null key throws
            // ArgumentNullException.
            string strValue = null;

            _mapParameters.TryGetValue(strKey, out strValue);

            return strValue;
        }
        #endregion

        protected Point _startPosition;

        #region Members

        private FeedbackDialog _feedbackDialog;
        
        #endregion

        protected WindowWrapper _unmanagedParentWindow;

        private readonly Dictionary<string, string> _mapParameters;
    }
}
