/*
 * A COM-visible client that a native host drives. InitProjectWizard turns the host's callback
 * pointer into an interface and connects that interface's OnOk, OnCancel and GetNewFileTypes to
 * this class's events. The host then stores string and int parameters and calls
 * ShowProjectWizardDialog, which runs the wizard dialog on a separate STA background thread. The
 * dialog reports back through OnOk, OnCancel and GetNewFileTypes, which forward to the host.
 * EndProjectWizard unhooks the events and releases the callback. The small item classes at the end
 * carry data for binding in the wizard's lists, trees and combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.SoftwareLicensing;
using Solnolia.Controls.Properties;
using System.Windows.Forms.Integration;

namespace Solnolia.Controls.ProjectWizard
{
    /// <summary>
    /// The ProjectWizardClient (COM - Callback) is the implemented interface.
    /// </summary>
    [Guid("DA6BBE32-12AF-4354-9EA2-BA8BD21BB1A6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IProjectWizardCallback))]
    [ComVisible(true)]
    public class ProjectWizardClient : IProjectWizardClient
    {
        private ProjectWizardDialog _projectWizardDialog;
        private Thread _managedClientThread;
        private ThreadStart _clientThreadStart;
        /// <summary>
        /// Stays the default point unless both coordinates passed to ShowProjectWizardDialog are
        /// zero or greater.
        /// </summary>
        private Point _startPosition;

        /// <summary>
        /// Stays null when the host passes a zero handle, so ShowDialog then gets a null owner.
        /// </summary>
        private WindowWrapper _unmanagedParentWindow;

        #region Public Fields

        private IntPtr _comSinkIUnknownPtr;
        /// <summary>
        /// The events hold delegates bound to this wrapper, so Dispose has to unsubscribe them
        /// before it releases the wrapper.
        /// </summary>
        private IProjectWizardCallback _comSink;

        public ProjectWizardClient()
        {
            _stringParameters = new Dictionary<string, string>();
            _intParameters = new Dictionary<string, int>();
        }

        public void InitProjectWizard(IntPtr unknownPtr)
        {
            _comSinkIUnknownPtr = unknownPtr;
            // Wraps the raw IUnknown in a runtime callable wrapper; the cast throws if the object
            // does not implement the callback interface.
            _comSink = (IProjectWizardCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            OnOkEvent += _comSink.OnOk;
            OnCancelEvent += _comSink.OnCancel;
            GetNewFileTypesEvent += _comSink.GetNewFileTypes;

            CreateDummyWPFWindow();
        }

        public void EndProjectWizard()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (_comSink != null)
            {
                OnOkEvent -= _comSink.OnOk;
                OnCancelEvent -= _comSink.OnCancel;
                GetNewFileTypesEvent -= _comSink.GetNewFileTypes;
            }
            // FinalReleaseComObject throws ArgumentNullException when the sink is null, so calling
            // Dispose before Init or twice simply clears the fields. It throws ArgumentException
            // when the value is not a COM object.
            try
            {
                // A nonzero remaining count returns early and leaves the sink and pointer fields
                // set.
                if (Marshal.FinalReleaseComObject(_comSink) != 0)
                    return;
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

        public void ShowProjectWizardDialog(IntPtr parentHWND, int nMode, int xPos, int yPos)
        {

            _clientThreadStart = RunManagedClient;

            // A new thread is built on each call, and the call returns at once. The outcome
            // reaches the host later through OnOk or OnCancel. As a background thread it does not
            // keep the process alive.
            _managedClientThread = new Thread(_clientThreadStart)
            {
                IsBackground = true,
                Name = "ProjectWizardClient_MainThread"
            };

            // This must happen before Start, because WPF windows can only be created on STA
            // threads.
            _managedClientThread.SetApartmentState(ApartmentState.STA);
            
            if (!parentHWND.Equals(IntPtr.Zero))
                _unmanagedParentWindow = new WindowWrapper(parentHWND);

            // For example, xPos=100 and yPos=-1 leave the start position unset.
            if ((xPos > -1) && (yPos > -1))
                _startPosition = new Point(xPos, yPos);

            _managedClientThread.Start();
        }

        private void RunManagedClient()
        {
            try
            {
                if (Thread.CurrentThread.CurrentUICulture != null)
                {
                    var curCulture = Thread.CurrentThread.CurrentUICulture;

                    // This is true when the localized cancel text is the English one, meaning no
                    // resources matched the current UI culture. A German UI culture ("DEU") in
                    // that state is switched to en-US so the culture and the resources agree.
                    var cultureReseted = Resources.ButtonCancel == "Cancel";

                    if ((string.Compare(curCulture.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0) && cultureReseted)
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                }
                // Reads LibraryPackagesDir, so the host must add it before showing the dialog; if
                // it is missing, null is passed.
                _projectWizardDialog = new ProjectWizardDialog(this, GetStringParameter("LibraryPackagesDir"), Licensing.Instance.CurrentLicense);
                // Blocks the wizard thread until the dialog closes, using a fixed 620 by 520 size.
                _projectWizardDialog.ShowDialog(_unmanagedParentWindow, new System.Drawing.Size(620, 520));               
            }
            catch (System.Windows.Markup.XamlParseException)
            {
                MessageBox.Show("Project-Wizard: Ressources are not up to date!\nPlease consider using the english Version. (JetSymENU.cmd)");
                // Raising cancel here means the host still gets a result when the XAML fails to
                // load.
                OnCancel();
            }
        }

        public event OnOkDelegate OnOkEvent;

        public void OnOk()
        {
            // BeginInvoke runs the host handler asynchronously on a pool thread and does not wait
            // for it to finish.
            if (OnOkEvent != null)
                OnOkEvent.BeginInvoke(null, null);
        }

        public event OnCancelDelegate OnCancelEvent;

        public void OnCancel()
        {
            if (OnCancelEvent != null)
                OnCancelEvent.BeginInvoke(null, null);
        }

        #endregion //Public Fields

        #region IPublicProperties - Interface

        private readonly Dictionary<string, string> _stringParameters;
        private readonly Dictionary<string, int> _intParameters;

        public void AddStringParameter(string strKey, string strValue)
        {
            // The indexer overwrites an existing key instead of throwing on duplicates; a null key
            // throws.
            _stringParameters[strKey] = strValue;
        }

        public string GetStringParameter(string strKey)
        {
            // A missing key returns null.
            _stringParameters.TryGetValue(strKey, out var strValue);

            return strValue;
        }

        public void AddIntParameter(string strKey, int nValue)
        {
            _intParameters[strKey] = nValue;
        }

        public int GetIntParameter(string strKey)
        {
            // A missing key returns 0, which cannot be told apart from a stored 0.
            _intParameters.TryGetValue(strKey, out var nValue);

            return nValue;
        }

        public void ClearParameters()
        {
            _stringParameters.Clear();
            _intParameters.Clear();
        }

        #endregion //IPublicProperties - Interface

        #region IPublicMethods - Interface
        public event GetNewFileTypesDelegate GetNewFileTypesEvent;
        public void GetNewFileTypes(string strPrjName, bool bOtherFiles, out string strDocName, out string strDocTypes, out string strDocExt,
            out string strDocHasExt, out string strDocClsIds, out string strDocIsStx)
        {
            // The out values are preset so they are defined empty strings when no handler is
            // attached.
            strDocName = string.Empty;
            strDocTypes = string.Empty;
            strDocExt = string.Empty;
            strDocHasExt = string.Empty;
            strDocClsIds = string.Empty;
            strDocIsStx = string.Empty;
            if (GetNewFileTypesEvent != null)
            {
                // Unlike OnOk and OnCancel, this call is synchronous, because the host handler has
                // to fill the out values.
                GetNewFileTypesEvent(strPrjName,bOtherFiles, out strDocName, out strDocTypes, out strDocExt, out strDocHasExt, out strDocClsIds, out strDocIsStx);
            }
        }

        public void CreateDummyWPFWindow()
        {
            // Builds a hidden DummyUserControl on the calling thread; the instance is not stored.
            var dummyUserControl = new DummyUserControl {Visibility = Visibility.Hidden};
        }
        #endregion //IPublicMethods - Interface
    }

    public class FileItem
    {
        public string  FileType { get; set; }
        public Uri     FileImage { get; set; }
        public bool    IsStxDoc { get; set; }
    }

    public class PrjItem
    {
        public string PrjType { get; set; }
        public Uri PrjImage { get; set; }
    }

    public class WorkspaceItem
    {
        public string WorkspaceType { get; set; }
        public Uri WorkspaceImage { get; set; }
    }

    public class DocItem
    {
        public string DocType { get; set; }
        public Uri DocImage { get; set; }
    }

    #region Classes

    #region CheckedListLibraryItem

    /// <summary>
    /// Raises PropertyChanged on every IsChecked assignment, including one that repeats the current
    /// value.
    /// </summary>
    public class CheckedListLibraryItem : System.ComponentModel.INotifyPropertyChanged
    {
        private readonly LibraryDescriptor _libDesc;
        private bool _bIsChecked;

        public CheckedListLibraryItem(LibraryDescriptor libDesc, bool isChecked)
        {
            _libDesc = libDesc;
            // Assigning through the property fires the event, but nothing has subscribed yet
            // during construction.
            IsChecked = isChecked;
        }

        public int Id { get; set; }

        public string Name
        {
            get { return _libDesc.Name; }
        }

        public string DisplayName
        {
            // Shows the descriptor's ID as text, while Name gives the descriptor's name.
            get { return _libDesc.ID.ToString(); }
        }

        public bool IsChecked
        {
            get => _bIsChecked;
            set
            {
                _bIsChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion

    #region TreeItem

    public class TreeItem
    {
        public TreeItem()
        {
            // The collection starts out empty, so children can be added without a null check; the
            // setter can still replace it.
            SubItems = new System.Collections.ObjectModel.ObservableCollection<TreeItem>();
        }
        public string Title { get; set; }
        public SubType SubType { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<TreeItem> SubItems { get; set; }
    }

    #endregion

    #region ItemTemplate

    public class ControllerComboboxItem
    {
        public string ProductName { get; set; }
        public string ProductID { get; set; }
        public string ID { get; set; }
        public int PcomHardwareId { get; set; }
        public Uri ImageResource { get; set; }

        public string CPU
        {
            get
            {
                // Any exception from the hardware lookup leaves the result as an empty string, so
                // reading CPU from a binding does not throw.
                var cpu = string.Empty;
                try
                {
                    cpu = ControllerType.Get(PcomHardwareId).DisplayName;
                }
                catch (Exception)
                {
                    //nothing to do here
                }
                return cpu;
            }
        }
    }

    public class TemplateComboboxItem : ControllerComboboxItem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// ProductId is a separate property from the inherited ProductID; the constructor sets only
        /// ProductId.
        /// </summary>
        public string ProductId { get; set; }
        public List<string> Libraries { get; set; }

        public TemplateComboboxItem(string name, string path, string productId, List<string> libraries)
        {
            Name = name;
            Path = path;
            ProductId = productId;
            Libraries = libraries;
        }
    }

    #endregion

    #endregion //Classes    
}
