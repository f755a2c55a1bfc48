/*
 * Bridges a native host and one embedded WinForms hardware-manager view over COM. The host passes
 * its callback object's IUnknown and window handles to ConnectToHardwareManagerMDIView, which
 * binds that sink to this class's events, builds the child view and returns its window handle.
 * SetHardwareManagerClient, which uses the view, attaches the shared manager client and builds the
 * view's contents; SetProjectConfig fixes the Project and Config that most lookups use. Requests
 * into the view are marshalled to its UI thread, with Control.Invoke where the caller needs a
 * result or completion and BeginInvoke where it does not, and most of them do nothing until the
 * view's handle exists. Notifications back to the host go through the events, some synchronously
 * and many through delegate BeginInvoke, and the latest tracked asynchronous notification is kept
 * so Dispose and WaitForAsyncHandle can block on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Workspace;
using FenvoDor.Properties;
using Solnolia.Motion;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Kinematic;
using FenvoDor.Interfaces;
using FenvoDor.Interop;
using FenvoDor.ViewClasses;
using IAxis = Solnolia.Common.Hardware.IAxis;
using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;

namespace FenvoDor
{
    /// <summary>
    /// Exposed to COM without an automatic class interface, so COM callers reach it only through
    /// IHardwareManagerMDIClient, and IHardwareManagerMDICallback is declared as its source
    /// interface for COM connection-point events.
    /// </summary>
    [Guid("AE04CAAC-BD16-4150-9C4A-B50085D348EB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IHardwareManagerMDICallback))]
    [ComVisible(true)]
    public class HardwareManagerMDIClient : IHardwareManagerMDIClient
    {
        /// <summary>
        /// Project and configuration names stored by SetProjectConfig; the configuration, symbol,
        /// API, URL and cascading lookups in this class all resolve data through these two values,
        /// so they are null until that call.
        /// </summary>
        public string Project { get; private set; }
        public string Config { get; private set; }
        /// <summary>
        /// Parent window handle from ConnectToHardwareManagerMDIView; GetURLForAxisGroup writes its
        /// numeric value into the hwnd parameter of the page address.
        /// </summary>
        public IntPtr HwndParent { get; private set; }
        /// <summary>
        /// Main frame handle from ConnectToHardwareManagerMDIView; within this class it is stored
        /// and not read.
        /// </summary>
        public IntPtr HwndMainFrame { get; private set; }

        /// <summary>
        /// The embedded child form, null until RunManagedClient builds it, which is why most
        /// methods check it and its IsHandleCreated flag before marshalling a call to it.
        /// </summary>
        private HardwareManagerMDIView _hardwareManagerMDIView;
        /// <summary>
        /// Window handle of the view from CreateHwnd, handed back to the host by
        /// ConnectToHardwareManagerMDIView; it stays zero if view creation throws.
        /// </summary>
        private IntPtr _hWnd;
        /// <summary>
        /// Show flag from the host, passed to CreateHwnd; RunManagedClient calls Show itself only
        /// when this is false.
        /// </summary>
        private bool _bShowOnInit;

        /// <summary>
        /// Raw IUnknown of the host's callback object, kept alongside its runtime callable wrapper
        /// and cleared with it in Dispose.
        /// </summary>
        private IntPtr _comSinkIUnknownPtr;
        /// <summary>
        /// Runtime callable wrapper for the host callback; every *Method event is bound to one of
        /// its methods in ConnectToHardwareManagerMDIView, and Dispose releases it with
        /// FinalReleaseComObject.
        /// </summary>
        private IHardwareManagerMDICallback _comSink;

        /// <summary>
        /// Hardware node this window edits; its Key selects the axis or axis group in ActivateView
        /// and StrNodeKey, and its UID feeds GetHwNodeUid and ToString.
        /// </summary>
        private HardwareNode _hwNode;

        /// <summary>
        /// Set at the very start of Dispose, so a second call returns at once even while the first
        /// is still waiting.
        /// </summary>
        private bool _bDisposed;

        /// <summary>
        /// Handle of the most recent asynchronous host notification started by
        /// ChangedControllerData, ChangedAxisData, ChangedModuleData or ChangedAxisGroupData; each
        /// such call overwrites it, so only the latest one is waited for by Dispose and
        /// WaitForAsyncHandle.
        /// </summary>
        private IAsyncResult _asyncResult;

        /// <summary>
        /// Starts disconnected; the view, sink and node stay null until
        /// ConnectToHardwareManagerMDIView and SetHwNode or AdjustHwNode fill them.
        /// </summary>
        public HardwareManagerMDIClient()
        {
            _hWnd = IntPtr.Zero;
            _bShowOnInit = false;

            _bDisposed = false;

            _asyncResult = null;
        }

        /// <summary>
        /// Returns the current node's UID as text, or the literal "---" when no node has been set,
        /// so callers get a printable value either way.
        /// </summary>
        internal string GetHwNodeUid()
        {
            if (_hwNode != null)
                return Convert.ToString(_hwNode.UID);

            return "---";
        }

        /// <summary>
        /// Diagnostic label embedding the node's own ToString, with "???" when no node is set.
        /// </summary>
        public override string ToString()
        {
            return string.Format("HardwareManagerMDIClient[{0}]", _hwNode == null ? "???" : _hwNode.ToString());
        }

        /// <summary>
        /// Creates the view as a non-top-level form so it can live as a child of the host window,
        /// records its handle and then, when the host did not ask for showing at creation, shows
        /// it. Any exception is shown in a message box captioned with the manager's application
        /// name, or a fixed fallback caption when no manager client is attached yet, and traced;
        /// _hWnd stays zero if creation itself failed.
        /// </summary>
        private void RunManagedClient()
        {
            try
            {
                _hardwareManagerMDIView = new HardwareManagerMDIView(this) { TopLevel = false };
                _hWnd = _hardwareManagerMDIView.CreateHwnd(_bShowOnInit);
                // When the UI culture's three-letter Windows language name is DEU but the Delete
                // resource resolves to the text "Delete", the thread's UI culture is switched to
                // en-US, so resources loaded later on this thread use that culture; this runs
                // after the view handle already exists.
                if (Thread.CurrentThread.CurrentUICulture != null)
                {
                    CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;
                    bool GERMAN = Resources.Delete == "Delete";
                    if (String.Compare(currentCulture.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0 && GERMAN)
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                }
                if (!_bShowOnInit)
                    _hardwareManagerMDIView.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, HWMClient == null ? "<JetSym>" : HWMClient.AppName);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Tears down in a fixed order: mark disposed, post disposal of the view to its UI thread,
        /// block until the latest tracked host notification has finished, then release the COM
        /// sink. ArgumentNullException (no sink was ever connected) and ArgumentException (not a
        /// COM wrapper) are ignored, and the fields are then cleared as well; a nonzero count from
        /// the release returns early and leaves them set.
        /// </summary>
        public void Dispose()
        {
            if (_bDisposed)
                return;

            _bDisposed = true;
            // Disposal is posted to the thread that owns the form's handle instead of running on
            // the caller's thread; the Disposing check keeps a second request from being queued
            // while one is under way.
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && !_hardwareManagerMDIView.Disposing)
            {
                _hardwareManagerMDIView.BeginInvoke(new Action(() =>
                                                                   {
                                                                       _hardwareManagerMDIView.Dispose();
                                                                   }));
            }
            // Waiting here keeps the sink alive until the last tracked callback, such as from
            // ChangedAxisData, has reached it; there is no timeout, so a callback that never
            // completes blocks Dispose.
            if (_asyncResult != null) _asyncResult.AsyncWaitHandle.WaitOne();

            try
            {
                int result = Marshal.FinalReleaseComObject(_comSink);
                if (result != 0)
                    return;
            }
            catch (ArgumentNullException) { }
            catch (ArgumentException) { }

            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Binds the host's callback object: wraps the IUnknown pointer, stores the show flag and
        /// window handles, attaches each *Method event to the matching sink method, then creates
        /// the view and returns its window handle, zero if creation failed. The events are attached
        /// before the view is built, so anything the view raises during creation already has a
        /// target; calling this twice attaches every handler again, and each callback would then
        /// run twice.
        /// </summary>
        public IntPtr ConnectToHardwareManagerMDIView(IntPtr unknown, IntPtr hwndParent, IntPtr hwndMainFrame, bool bShow)
        {
            _comSinkIUnknownPtr = unknown;
            // The cast queries the COM object for IHardwareManagerMDICallback and throws
            // InvalidCastException if it does not implement it, before any other field is changed.
            _comSink = (IHardwareManagerMDICallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            _bShowOnInit = bShow;
            HwndParent = hwndParent;
            HwndMainFrame = hwndMainFrame;

            GetSetupModeMethod += _comSink.GetSetupMode;
            HandleKeyDownMethod += _comSink.HandleKeyDown;
            AdjustWindowTitleMethod += _comSink.AdjustWindowTitle;
            SaveDocumentMethod += _comSink.SaveDocument;
            ChangedControllerDataMethod += _comSink.ChangedControllerData;
            ChangedAxisDataMethod += _comSink.ChangedAxisData;
            ChangedModuleDataMethod += _comSink.ChangedModuleData;
            ChangedAxisGroupDataMethod += _comSink.ChangedAxisGroupData;
            NotifyLastErrorMethod += _comSink.NotifyLastError;
            SetMotionSetupActiveMethod += _comSink.SetMotionSetupActive;
            ActivateMDIWindowMethod += _comSink.ActivateMDIWindow;
            PopulateIntellisensMethod += _comSink.PopulateIntellisense;
            PopulateDotPressedMethod += _comSink.PopulateDotPressed;
            AdjustDocumentHwNodeMethod += _comSink.AdjustDocumentHwNode;
            SetHelpIDMethod += _comSink.SetHelpID;
            EnableCopyInMenuMethod += _comSink.EnableCopyInMenu;
            EnableCutInMenuMethod += _comSink.EnableCutInMenu;
            EnablePasteInMenuMethod += _comSink.EnablePasteInMenu;
            IsOSUpdateActiveMethod += _comSink.IsOSUpdateActive;
            GetMotionAPIUsedMethod += _comSink.GetMotionAPIUsed;
            AddSTXPToWorkspaceMethod += _comSink.AddSTXPToWorkspace;
            AddReadonlySTXPToWorkspaceMethod += _comSink.AddReadonlySTXPToWorkspace;
            RemoveSTXPFromWorkspaceMethod += _comSink.RemoveSTXPFromWorkspace;
            RenameSTXPInWorkspaceMethod += _comSink.RenameSTXPInWorkspace;
            TryOpenFileMethod += _comSink.TryOpenFile;

            RunManagedClient();

            return _hWnd;
        }

        /// <summary>
        /// First half of shutdown: closes the view synchronously on its UI thread, directly when
        /// already there, and swallows any exception so the host's close sequence continues;
        /// EndHardwareManagerMDIViewConnection does the unregistering and disposal.
        /// </summary>
        public void BeforeEndHardwareManagerMDIViewConnection()
        {
            if (!(_hardwareManagerMDIView == null || _hardwareManagerMDIView.IsDisposed))
            {
                try
                {
                    if (_hardwareManagerMDIView.InvokeRequired)
                        _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.Close(); }));
                    else
                        _hardwareManagerMDIView.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Second half of shutdown: undoes the registration made in SetHardwareManagerClient by
        /// removing this client from the manager, then disposes.
        /// </summary>
        public void EndHardwareManagerMDIViewConnection()
        {
            if (HWMClient != null)
                HWMClient.RemoveMdiClient(this);

            Dispose();
        }

        /// <summary>
        /// Key of the current node, or an empty string when no node is set or its key is empty;
        /// AdjustHwNode matches other windows by this value and AdjustMotionSetupTreeNode passes it
        /// to the view.
        /// </summary>
        public string StrNodeKey
        {
            get
            {
                if (_hwNode != null && !string.IsNullOrEmpty(_hwNode.Key))
                    return _hwNode.Key;
                return string.Empty;
            }
        }

        /// <summary>
        /// Brings a controller's stored OS version in line with a numeric version: the number
        /// splits into major n / 100 and minor n % 100, and the last entry of the type's OSVersions
        /// list not above it is taken. For example 412 becomes 4.12, and with entries 4.0, 4.10,
        /// 4.20 in that order the reversed scan skips 4.20 and picks 4.10. Nothing happens for an
        /// unknown type, when no entry qualifies, when controllerData is null or already carries
        /// that version string; otherwise the version is written and pushed to the view.
        /// </summary>
        internal void ControllerVersionUpdate(IControllerData controllerTestData, ControllerData controllerData, int nControllerVersion)
        {
            // Find version in CtrlType according to passed version number
            ControllerType controllerType = ControllerType.Get(controllerTestData.CtrlType);
            if (controllerType == null)
                return;

            var ctrlVersion = new Version(nControllerVersion / 100, nControllerVersion % 100);
            var ctrlOSVersion = controllerType.OSVersions.Reverse().FirstOrDefault(version => ctrlVersion >= version);
            if (ctrlOSVersion == null)
                return;

            var strNewCtrlVersion = ctrlOSVersion.ToString();

            // Is version outdated in Data or Project?
            if (controllerData == null || controllerData.Version == strNewCtrlVersion)
                return;

            // Refresh version in data
            controllerData.Version = strNewCtrlVersion;
            UpdateVersion(controllerData);
        }

        /// <summary>
        /// Fills the axis group configuration object with pipe-separated choice lists from the main
        /// controller's type. An MC-Geo group type yields the kinematics supported by the
        /// configured MC versions, and an MC-Tec type yields the coupling functions; the detailed
        /// member, coupling and unit lists are added only for the entry whose ID equals SystemID
        /// and whose group type matches the data's AxisGroupType. Since that type can equal only
        /// one of the two names, at most one branch writes the shared unit entries.
        /// </summary>
        internal void GetAxisGroupConfigurationData(AxisGroupConfigurationData axisGroupConfData)
        {
            string strAxisGroupType = axisGroupConfData.AxisGroupType;
            int nSystemID = axisGroupConfData.SystemID;

            //----- MC-Geo -----
            var mainController = HWMClient.GetMainController(Project, Config);
            if (mainController != null)
            {
                var ctrItem = ControllerType.Get(mainController.CtrlType);
                if (ctrItem != null)
                {
                    // The group type is found by exact, case-sensitive name, unlike
                    // IsMotionGroupCascading, which ignores case.
                    AxisGroupType axisGroupGeo = ctrItem.Motion.MC.AxisGroupTypes.FirstOrDefault(axGrpType => axGrpType.Name == "MC-Geo");
                    if (axisGroupGeo != null)
                    {
                        var hwc = GetHardwareConfiguration();
                        var versions = HardwareConfigurationUtilities.GetMcxVersion(hwc);

                        // The supported kinematics depend on the MC versions read from the current
                        // hardware configuration, so the list can change when the configuration
                        // does.
                        var arrObjKineType = KinematicType.GetSupportedKinematicTypes(versions).ToList();
                        IKinematicType kineTypeSel = null;
                        string[] strKinematicsEntries = new string[arrObjKineType.Count];
                        int nCtr = 0;
                        foreach (var objKineType in arrObjKineType)
                        {
                            // Each kinematics entry is written as ID|true|Name with a fixed
                            // favorite flag; for example ID 3 named Robot gives "3|true|Robot".
                            string useFavorite = "true";
                            string strDescription = objKineType.Name;
                            string strKinematics = $"{objKineType.ID}|{useFavorite}|{strDescription}";
                            strKinematicsEntries[nCtr++] = strKinematics;
                            // The kinematic is selected only when the data's AxisGroupType is
                            // MC-Geo, so an MC-Tec group whose SystemID equals a kinematic ID
                            // selects nothing here.
                            if (nSystemID == objKineType.ID && strAxisGroupType == "MC-Geo")
                                kineTypeSel = objKineType;
                        }

                        axisGroupConfData.KinematicsEntries = strKinematicsEntries;

                        // Without a selected kinematic, the path-axis and unit lists keep whatever
                        // they held, and only KinematicsEntries is updated.
                        if (kineTypeSel != null)
                        {
                            nCtr = 0;
                            // Members is enumerated once for the count and again for the loop;
                            // each entry reads MemberIndex|RoleName, so member index 0 with role
                            // name R gives "0|R".
                            string[] strPathAxisEntries = new string[kineTypeSel.Members.Count()];
                            foreach (var kineMember in kineTypeSel.Members)
                            {
                                string strMember = kineMember.RoleName;
                                string strPathAxis = $"{kineMember.MemberIndex}|{strMember}";
                                strPathAxisEntries[nCtr++] = strPathAxis;
                            }
                            axisGroupConfData.PathAxisEntries = strPathAxisEntries;

                            nCtr = 0;
                            // Unit choices become ID|text, the text being looked up in
                            // MotionResources.Strings by StringID; the same pattern repeats for
                            // speed, acceleration, jerk and the two specification lists.
                            string[] strUnitPositionEntries = new string[axisGroupGeo.UnitChoiceEntries.UnitPositionLinear.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.UnitPositionLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitPosition = $"{unitChoice.ID}|{stringValue}";
                                strUnitPositionEntries[nCtr++] = strUnitPosition;
                            }
                            axisGroupConfData.UnitPositionEntries = strUnitPositionEntries;

                            nCtr = 0;
                            string[] strUnitSpeedEntries = new string[axisGroupGeo.UnitChoiceEntries.UnitSpeedLinear.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.UnitSpeedLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                // The verbatim prefix changes nothing here, because the template
                                // contains no backslashes.
                                string strUnitSpeed = $@"{unitChoice.ID}|{stringValue}";
                                strUnitSpeedEntries[nCtr++] = strUnitSpeed;
                            }
                            axisGroupConfData.UnitSpeedEntries = strUnitSpeedEntries;

                            nCtr = 0;
                            string[] strUnitAccelerationEntries = new string[axisGroupGeo.UnitChoiceEntries.UnitAccelerationLinear.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.UnitAccelerationLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitAcceleration = $"{unitChoice.ID}|{stringValue}";
                                strUnitAccelerationEntries[nCtr++] = strUnitAcceleration;
                            }
                            axisGroupConfData.UnitAccelerationEntries = strUnitAccelerationEntries;

                            nCtr = 0;
                            string[] strUnitJerkEntries = new string[axisGroupGeo.UnitChoiceEntries.UnitJerkLinear.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.UnitJerkLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitJerk = $"{unitChoice.ID}|{stringValue}";
                                strUnitJerkEntries[nCtr++] = strUnitJerk;
                            }
                            axisGroupConfData.UnitJerkEntries = strUnitJerkEntries;

                            nCtr = 0;
                            string[] strUnitSpeedSpecifiedInEntries = new string[axisGroupGeo.UnitChoiceEntries.SpeedSpec.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.SpeedSpec)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strSpeedSpec = $"{unitChoice.ID}|{stringValue}";
                                strUnitSpeedSpecifiedInEntries[nCtr++] = strSpeedSpec;
                            }
                            axisGroupConfData.UnitSpeedSpecifiedInEntries = strUnitSpeedSpecifiedInEntries;

                            nCtr = 0;
                            string[] strUnitAccelerationSpecifiedInEntries = new string[axisGroupGeo.UnitChoiceEntries.AccelerationSpec.Count];
                            foreach (var unitChoice in axisGroupGeo.UnitChoiceEntries.AccelerationSpec)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strAccelerationSpec = $"{unitChoice.ID}|{stringValue}";
                                strUnitAccelerationSpecifiedInEntries[nCtr++] = strAccelerationSpec;
                            }
                            axisGroupConfData.UnitAccelerationSpecifiedInEntries = strUnitAccelerationSpecifiedInEntries;
                        }
                    }

                    //----- MC-Tec -----
                    AxisGroupType axisGroupTec = ctrItem.Motion.MC.AxisGroupTypes.FirstOrDefault(axGrpType => axGrpType.Name == "MC-Tec");
                    // MC-Tec is examined independently of MC-Geo, so a controller type offering
                    // both gets both KinematicsEntries and FunctionEntries.
                    if (axisGroupTec != null)
                    {
                        CouplingType couplingTypeSel = null;
                        string[] strFunctionEntries = new string[axisGroupTec.CouplingTypesEntries.Couplings.Count];
                        int nCtr = 0;
                        foreach (var couplingType in axisGroupTec.CouplingTypesEntries.Couplings)
                        {
                            // Function entries read ID|units flag|text, with the flag true or
                            // false from the coupling type's Units setting; for example ID 2 with
                            // units gives "2|true|" followed by its resource text.
                            string useUnits = couplingType.Units ? "true" : "false";
                            string stringValue = MotionResources.Strings.GetString(couplingType.StringID);
                            string strFunction = $"{couplingType.ID}|{useUnits}|{stringValue}";
                            strFunctionEntries[nCtr++] = strFunction;
                            // As with kinematics, a coupling type is selected only for an MC-Tec
                            // group whose SystemID matches its ID.
                            if (nSystemID == couplingType.ID && strAxisGroupType == "MC-Tec")
                                couplingTypeSel = couplingType;
                        }

                        axisGroupConfData.FunctionEntries = strFunctionEntries;

                        if (couplingTypeSel != null)
                        {
                            nCtr = 0;
                            // The selected function's couplings become ID|text entries; the unit
                            // lists that follow come from the MC-Tec group type and cannot collide
                            // with the MC-Geo branch, since only one selection can exist.
                            string[] strCouplingEntries = new string[couplingTypeSel.Couplings.Count()];
                            foreach (var coupling in couplingTypeSel.Couplings)
                            {
                                string stringValue = MotionResources.Strings.GetString(coupling.StringID);
                                string strCoupling = $"{coupling.ID}|{stringValue}";
                                strCouplingEntries[nCtr++] = strCoupling;
                            }
                            axisGroupConfData.CouplingEntries = strCouplingEntries;

                            nCtr = 0;
                            string[] strUnitPositionEntries = new string[axisGroupTec.UnitChoiceEntries.UnitPositionLinear.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.UnitPositionLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitPosition = $"{unitChoice.ID}|{stringValue}";
                                strUnitPositionEntries[nCtr++] = strUnitPosition;
                            }
                            axisGroupConfData.UnitPositionEntries = strUnitPositionEntries;

                            nCtr = 0;
                            string[] strUnitSpeedEntries = new string[axisGroupTec.UnitChoiceEntries.UnitSpeedLinear.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.UnitSpeedLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitSpeed = $@"{unitChoice.ID}|{stringValue}";
                                strUnitSpeedEntries[nCtr++] = strUnitSpeed;
                            }
                            axisGroupConfData.UnitSpeedEntries = strUnitSpeedEntries;

                            nCtr = 0;
                            string[] strUnitAccelerationEntries = new string[axisGroupTec.UnitChoiceEntries.UnitAccelerationLinear.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.UnitAccelerationLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitAcceleration = $"{unitChoice.ID}|{stringValue}";
                                strUnitAccelerationEntries[nCtr++] = strUnitAcceleration;
                            }
                            axisGroupConfData.UnitAccelerationEntries = strUnitAccelerationEntries;

                            nCtr = 0;
                            string[] strUnitJerkEntries = new string[axisGroupTec.UnitChoiceEntries.UnitJerkLinear.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.UnitJerkLinear)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strUnitJerk = $"{unitChoice.ID}|{stringValue}";
                                strUnitJerkEntries[nCtr++] = strUnitJerk;
                            }
                            axisGroupConfData.UnitJerkEntries = strUnitJerkEntries;

                            nCtr = 0;
                            string[] strSpeedSpecifiedInEntries = new string[axisGroupTec.UnitChoiceEntries.SpeedSpec.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.SpeedSpec)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strSpeedSpec = $"{unitChoice.ID}|{stringValue}";
                                strSpeedSpecifiedInEntries[nCtr++] = strSpeedSpec;
                            }
                            axisGroupConfData.UnitSpeedSpecifiedInEntries = strSpeedSpecifiedInEntries;

                            nCtr = 0;
                            string[] strAccelerationSpecifiedInEntries = new string[axisGroupTec.UnitChoiceEntries.AccelerationSpec.Count];
                            foreach (var unitChoice in axisGroupTec.UnitChoiceEntries.AccelerationSpec)
                            {
                                string stringValue = MotionResources.Strings.GetString(unitChoice.StringID);
                                string strAccelerationSpec = $"{unitChoice.ID}|{stringValue}";
                                strAccelerationSpecifiedInEntries[nCtr++] = strAccelerationSpec;
                            }
                            axisGroupConfData.UnitAccelerationSpecifiedInEntries = strAccelerationSpecifiedInEntries;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the named axis group type of the configured controller is cascading. The
        /// name comparison ignores case and stops at the first match; false is returned when there
        /// is no controller data, its type is unknown or no group type has that name.
        /// </summary>
        public bool IsMotionGroupCascading(string strSystemType)
        {
            var bCascading = false;
            ControllerData controllerData = HWMClient.GetHardwareConfigControllerData(Project, Config);
            if (controllerData != null)
            {
                var ctrItem = ControllerType.Get(controllerData.CtrlType);
                if (ctrItem != null)
                {
                    foreach (var axisGroupType in ctrItem.Motion.MC.AxisGroupTypes)
                    {
                        if (string.Compare(axisGroupType.Name, strSystemType, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            bCascading = axisGroupType.Cascading;
                            break;
                        }
                    }
                }
            }
            return bCascading;
        }

        /// <summary>
        /// Posts the resize to the UI thread and returns without waiting, so the new geometry is
        /// applied later; exceptions raised while posting are shown and traced.
        /// </summary>
        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            try
            {
                if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                    _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, HWMClient.AppName);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Factory letting COM callers obtain a new ControllerData through the interface type.
        /// </summary>
        public IControllerData CreateControllerData()
        {
            return new ControllerData();
        }

        /// <summary>
        /// Pushes the given data into the view, then, when a manager client is attached, reads that
        /// client's controller data for the given project and configuration and hands it back with
        /// UpdateControllerData, second argument false. Both steps use Invoke, so the view has
        /// taken the first before the second is fetched, and the method returns only after both
        /// ran.
        /// </summary>
        public void SetControllerData(IControllerData cData, string strPrj, string strConfig)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.SetControllerData(cData); }));

            // synchronize controller data to hwm-client
            if (HWMClient == null)
                return;

            IControllerData hwcData = HWMClient.GetHardwareConfigControllerData(strPrj, strConfig);
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() =>
                                                              {
                                                                  _hardwareManagerMDIView.UpdateControllerData(hwcData,
                                                                                                               false);
                                                              }));
        }

        /// <summary>
        /// Runs when the window gains or loses activation: the manager's tree highlights the node
        /// for strPath with the inverted flag, the path is kept in MDIPath, .stxm documents
        /// (extension compared case-insensitively) toggle the modular app kit, and a node whose key
        /// names an axis or axis group in the current configuration toggles the motion setup.
        /// </summary>
        public void ActivateView(bool bActivate, string strPath)
        {
            if (HWMClient != null)
                HWMClient.HilightTreeNode(strPath, !bActivate, _hwNode);

            MDIPath = strPath;
            
            if (Path.GetExtension(strPath).ToLower().Equals(".stxm"))
            {
                if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                {
                    // The modular app kit call is posted when off the UI thread and run directly
                    // when already on it.
                    if (_hardwareManagerMDIView.InvokeRequired)
                        _hardwareManagerMDIView.BeginInvoke(new Action(() =>
                        {
                            _hardwareManagerMDIView.ActivateModularAppKit(bActivate);
                        }));
                    else
                        _hardwareManagerMDIView.ActivateModularAppKit(bActivate);

                }
            }


            if (_hwNode != null && !string.IsNullOrEmpty(_hwNode.Key))
            {
                HardwareConfiguration hwConfig = GetHardwareConfiguration();
                // Both lookups tolerate a missing configuration through the null-conditional
                // operator, which leaves both results null and skips the motion setup step.
                IAxis axisData = hwConfig?.GetAxisByName(_hwNode.Key);

                IAxisGroup axisGroup = hwConfig?.GetAxisGroupByName(_hwNode.Key);

                if (axisData != null || axisGroup != null)
                {
                    // Unlike the other view calls in this method, this one runs directly on the
                    // calling thread and without a handle check.
                    if (_hardwareManagerMDIView != null)
                        _hardwareManagerMDIView.ActivateMotionSetup(bActivate);
                }
            }
        }

        /// <summary>
        /// Attaches the shared manager and setup clients and builds the view's contents. The
        /// clients are cast to their concrete classes, so an interface implemented by any other
        /// class yields null and nothing further happens. The view is dereferenced without a null
        /// check, so ConnectToHardwareManagerMDIView must come first; otherwise the exception is
        /// traced and, when a manager is set, shown.
        /// </summary>
        public void SetHardwareManagerClient(IHardwareManagerClient hwmClient, IHardwareManagerSetupClient hwmSetupClient, string strPath, IntPtr hwNode, string strHwNodeIndex, string strMDIWindowID, string strNodeKey,
                                             bool bSetup, string strModuleID, string strBusNodeID, bool bIsPubSubModule, int nSplitterPos, bool bSTXVM, bool bChangeContentWithDlg, bool bUsePlusMinusToIncDecContent, string strLibraryFileIndexList)
        {
            try
            {
                HWMClient = hwmClient as HardwareManagerClient;
                HWMSetupClient = hwmSetupClient as HardwareManagerSetupClient;

                if (HWMClient != null)
                {
                    // The XML module lookup runs on the calling thread before marshalling, so only
                    // its result crosses to the UI thread.
                    var xmlModuleData = HWMClient.GetXMLControllerDataFromID(strModuleID);                    
                
                    if (_hardwareManagerMDIView.IsHandleCreated)
                    {
                        // When posted, CreateComponents runs later on the UI thread, so
                        // AddMdiClient below registers this client before its components exist.
                        if (_hardwareManagerMDIView.InvokeRequired)
                            _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.CreateComponents(strPath, hwNode, strHwNodeIndex, strMDIWindowID, strNodeKey, bSetup, strModuleID, xmlModuleData, strBusNodeID, bIsPubSubModule, nSplitterPos, bSTXVM, bChangeContentWithDlg, bUsePlusMinusToIncDecContent, strLibraryFileIndexList); }));
                        else
                            _hardwareManagerMDIView.CreateComponents(strPath, hwNode, strHwNodeIndex, strMDIWindowID, strNodeKey, bSetup, strModuleID, xmlModuleData, strBusNodeID, bIsPubSubModule, nSplitterPos, bSTXVM, bChangeContentWithDlg, bUsePlusMinusToIncDecContent, strLibraryFileIndexList);
                        HWMClient.AddMdiClient(this);
                    }
                }
            }
            catch (Exception ex)
            {
                if (HWMClient != null)
                    MessageBox.Show(ex.Message, HWMClient.AppName);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Has the view refresh its controller data synchronously on the UI thread.
        /// </summary>
        public void RefreshControllerData()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.RefreshControllerData(); }));
        }

        /// <summary>
        /// Synchronously forwards the data to the view's UpdateVersion; ControllerVersionUpdate
        /// calls this after rewriting the version string.
        /// </summary>
        public void UpdateVersion(IControllerData cData)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.UpdateVersion(cData); }));
        }

        /// <summary>
        /// Saves the controller data currently shown: the view refreshes first, then its data and
        /// hardware node are fetched, all through Invoke so they reflect the refreshed state.
        /// Without a node the data is saved through the manager client, with cData null when the
        /// view has no handle. With a node, a BusNode window attaches the data to the node itself,
        /// any other window ID saves through the manager, and a missing XML entry saves nothing.
        /// </summary>
        public void SaveControllerData(string strPrj, string strConfig)
        {
            IControllerData cData = null;
            HardwareNode hwNode = null;
            if (_hardwareManagerMDIView.IsHandleCreated)
            {
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.RefreshControllerData(); }));
                cData = (IControllerData)_hardwareManagerMDIView.Invoke(new Func<IControllerData>(() => { return _hardwareManagerMDIView.GetControllerData(); }));
                hwNode = (HardwareNode)_hardwareManagerMDIView.Invoke(new Func<HardwareNode>(() => { return _hardwareManagerMDIView.GetHwNode(); }));
            }

            if (hwNode == null)
            {
                HWMClient.SaveControllerData(cData, strPrj, strConfig);
                return;
            }

            var xmlCtrlData = HWMClient.GetXMLControllerDataFromID(hwNode.ID);
            if (xmlCtrlData != null)
            {
                // Bus node data is kept on the node object instead of being saved as controller
                // data; the as-cast leaves CData null if the view's data is not a ControllerData.
                switch (xmlCtrlData.MDIWindowID)
                {
                    case "BusNode":
                        hwNode.CData = cData as ControllerData;
                        break;
                    default:
                        HWMClient.SaveControllerData(cData, strPrj, strConfig);
                        break;
                }
            }
        }

        /// <summary>
        /// Propagates a pending rename only when OldName is set: the manager renames the axis, the
        /// host title is updated asynchronously, and OldName is cleared so a repeated call does
        /// nothing.
        /// </summary>
        internal void NotifyAxisNameChanged(string strPrj, string strConfig, AxisData axisData)
        {
            if (!string.IsNullOrEmpty(axisData.OldName))
            {
                HWMClient.AdjustAxisName(strPrj, strConfig, axisData.OldName, axisData.Name);
                AdjustWindowTitle(axisData.OldName, axisData.Name);
                axisData.OldName = string.Empty;
            }
        }

        /// <summary>
        /// Reads the axis group data from the view, treating any exception from that call as no
        /// data, applies a pending rename to the manager and the window title, saves, and only then
        /// clears OldName. Clearing last keeps the old name available to the rename steps, and a
        /// later save without a new rename skips them.
        /// </summary>
        internal void SaveAxisGroupData(string strPrj, string strConfig)
        {
            AxisGroupData axisGroupData = null;
            if (_hardwareManagerMDIView.IsHandleCreated)
            {
                try
                {
                    axisGroupData = (AxisGroupData)_hardwareManagerMDIView.Invoke(new Func<AxisGroupData>(() => { return _hardwareManagerMDIView.RefreshAxisGroupData(); }));
                }
                catch (Exception) { }
            }

            if (axisGroupData == null)
                return;

            if (!string.IsNullOrEmpty(axisGroupData.OldName))
            {
                HWMClient.AdjustAxisGroupName(strPrj, strConfig, axisGroupData.OldName, axisGroupData.Name);
                AdjustWindowTitle(axisGroupData.OldName, axisGroupData.Name);
            }

            HWMClient.SaveAxisGroupData(axisGroupData, strPrj, strConfig);

            axisGroupData.OldName = string.Empty;
        }

        /// <summary>
        /// Returns the view's refreshed axis group data, fetched synchronously on the UI thread, or
        /// null when the view has no handle.
        /// </summary>
        public IAxisGroupData RefreshAxisGroupData()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                return (IAxisGroupData)_hardwareManagerMDIView.Invoke(new Func<IAxisGroupData>(() => 
                                                                                                    { 
                                                                                                        return _hardwareManagerMDIView.RefreshAxisGroupData();
                                                                                                    }));

            return null;
        }

        /// <summary>
        /// Stores the project and configuration before touching the view, so the lookups based on
        /// Project and Config work even when the view has no handle; the view is then updated
        /// synchronously.
        /// </summary>
        public void SetProjectConfig(string strPrj, string strConfig, bool bSTX)
        {
            try
            {
                Project = strPrj;
                Config = strConfig;
                if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                    _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.SetProjectConfig(strPrj, strConfig, bSTX); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, HWMClient.AppName);
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the controller data of the current configuration, or null when the manager has
        /// no configuration for Project and Config.
        /// </summary>
        public IControllerData GetMainControllerData()
        {
            var hwConfiguration = HWMClient.GetHardwareConfiguration(Project, Config);
            return hwConfiguration?.CData;
        }

        /// <summary>
        /// Current configuration for Project and Config; a manager client must be attached.
        /// </summary>
        public HardwareConfiguration GetHardwareConfiguration()
        {
            return HWMClient.GetHardwareConfiguration(Project, Config);
        }

        /// <summary>
        /// These lookups pass their own project and configuration arguments straight through to the
        /// manager client instead of using Project and Config.
        /// </summary>
        public IAxisData GetHardwareConfigAxisData(string strPrj, string strConfig, string strKey)
        {
            return HWMClient.GetHardwareConfigAxisData(strPrj, strConfig, strKey);
        }

        public IAxisGroupData GetHardwareConfigAxisGroupData(string strPrj, string strConfig, string strKey)
        {
            return HWMClient.GetHardwareConfigAxisGroupData(strPrj, strConfig, strKey);
        }

        public List<AxisData> GetAllHardwareConfigAxisData(string strPrj, string strConfig)
        {
            return HWMClient.GetAllHardwareConfigAxisData(strPrj, strConfig);
        }

        public List<AxisGroupData> GetAllHardwareConfigAxisGroupData(string strPrj, string strConfig)
        {
            return HWMClient.GetAllHardwareConfigAxisGroupData(strPrj, strConfig);
        }

        /// <summary>
        /// Builds a local page address: the setup directory's DefFrame.html followed by pcpage,
        /// locale (DEU or ENU), project, configuration, axis and parent handle, each appended with
        /// a leading '?'. The group is looked up with the Project and Config properties; for P, C,
        /// group G and handle 4660 in a non-German language the result ends in
        /// "DefFrame.html?pcpage=true?locale=ENU?project=P?configuration=C?axis=G?hwnd=4660". An
        /// empty string comes back when the group is not found or the main controller is missing or
        /// its Ethernet flag is false.
        /// </summary>
        public string GetURLForAxisGroup(string strPrj, string strConfig, string strAxisGroupName)
        {
            string strURL = string.Empty;
            var axisGroupData = HWMClient.GetHardwareConfiguration(Project, Config)?.FindAxisGroup(strAxisGroupName);
            if (axisGroupData != null)
            {
                var mainCtrData = HWMClient.GetMainController(Project, Config);
                if (mainCtrData != null && mainCtrData.Ethernet)
                {
                    var strBuilder = new StringBuilder();

                    var strHtmlPage = Path.Combine(ApplicationInfo.SetupDir.FullName, @"DefFrame.html");
                    strBuilder.Append(strHtmlPage);
                    strBuilder.Append("?pcpage=true");
                    strBuilder.AppendFormat("?locale={0}", ApplicationInfo.IsLanguageGerman() ? "DEU" : "ENU");
                    strBuilder.AppendFormat("?project={0}", Project);
                    strBuilder.AppendFormat("?configuration={0}", Config);
                    strBuilder.AppendFormat("?axis={0}", strAxisGroupName);
                    strBuilder.AppendFormat("?hwnd={0}", HwndParent.ToInt64());

                    strURL = strBuilder.ToString();
                }
            }
            return strURL;
        }

        /// <summary>
        /// Passes through the manager client's script application object; reading it without an
        /// attached manager throws NullReferenceException.
        /// </summary>
        public MyJSApplication JSApplicationObj
        {
            get { return HWMClient.JSApplicationObj; }
        }

        public event GetSetupModeDelegate GetSetupModeMethod;

        /// <summary>
        /// False when no handler is attached; with several handlers the multicast delegate returns
        /// the last one's result.
        /// </summary>
        public bool GetSetupMode()
        {
            return GetSetupModeMethod != null && GetSetupModeMethod.Invoke();
        }

        /// <summary>
        /// Posted to the UI thread; the caller does not wait for the view to switch modes.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.SetSetupMode(bSetupMode); }));
        }

        /// <summary>
        /// Posted like the setup mode; the online info reaches the view later on its UI thread.
        /// </summary>
        public void SetOnlineInfo(int nOnlineInfo)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.SetOnlineInfo(nOnlineInfo); }));
        }

        public void UpdateIOInfos()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.UpdateIoInfos(); }));
        }

        /// <summary>
        /// Always reports false; no connection state is consulted.
        /// </summary>
        public bool IsConnected()
        {
            return false;
        }

        /// <summary>
        /// Manager and setup clients set by SetHardwareManagerClient, null until then or when the
        /// passed objects are of another class. Many methods here dereference HWMClient without a
        /// check and so need it set.
        /// </summary>
        public HardwareManagerClient HWMClient { get; private set; }
        public HardwareManagerSetupClient HWMSetupClient { get; private set; }
        public event HandleKeyDownDelegate HandleKeyDownMethod;

        /// <summary>
        /// Forwards the key synchronously, so the host has handled it when this returns.
        /// </summary>
        public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
        {
            if (HandleKeyDownMethod != null)
                HandleKeyDownMethod.Invoke(nKeyCode, bAlt, bShift, bControl);
        }

        public event AdjustWindowTitleDelegate AdjustWindowTitleMethod;

        /// <summary>
        /// Fired through delegate BeginInvoke, so the title change runs on another thread, may
        /// finish after this returns, and is not tracked for Dispose.
        /// </summary>
        public void AdjustWindowTitle(string strOldName, string strNewName)
        {
            if (AdjustWindowTitleMethod != null)
                AdjustWindowTitleMethod.BeginInvoke(strOldName, strNewName, null, null);
        }

        public void RefreshMotionSetupNodes()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.RefreshMotionSetupNodes(); }));
        }

        /// <summary>
        /// Waits for the view's cleanup on the UI thread before returning.
        /// </summary>
        public void CleanUp()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.CleanUp(); }));
        }

        /// <summary>
        /// False when the view is missing or has no handle; otherwise the view decides, with the
        /// call made on the calling thread rather than marshalled.
        /// </summary>
        public bool CanClose()
        {
            return _hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && _hardwareManagerMDIView.CanClose();
        }

        public void ReloadMotionSetup()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.ReloadMotionSetup(); }));
        }

        public void AdjustAxisNamesInAxisGroup(string strOldName, string strNewName)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.AdjustAxisNamesInAxisGroup(strOldName, strNewName); }));
        }

        public event SaveDocumentDelegate SaveDocumentMethod;

        /// <summary>
        /// Synchronous: the host has saved the document when this returns.
        /// </summary>
        public void SaveDocument()
        {
            if (SaveDocumentMethod != null)
                SaveDocumentMethod.Invoke();
        }

        /// <summary>
        /// The message parameter is forwarded unchanged and handled later on the UI thread.
        /// </summary>
        public void InvalidateView(IntPtr wParam)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.InvalidateView(wParam); }));
        }

        /// <summary>
        /// Builds the node's position in the configuration tree as indexes joined by underscores:
        /// for indexes 0, 2, 1 the aggregate gives "0_2_1_" and cutting the last character leaves
        /// "0_2_1". An empty string comes back when there is no node, no configuration, or the node
        /// is not found.
        /// </summary>
        public string GetHwNodeIndex()
        {
            string strHwNodeIndex = string.Empty;
            if (_hwNode != null)
            {
                var hwConfig = HWMClient.GetHardwareConfiguration(Project, Config);
                if (hwConfig != null)
                {
                    var listIndexes = new List<int>();
                    if (hwConfig.FindHardwareNodeRecursive(_hwNode, listIndexes))
                    {
                        strHwNodeIndex = listIndexes.Aggregate(strHwNodeIndex,
                                                               (current, nIndex) => current + nIndex + "_");

                        strHwNodeIndex = strHwNodeIndex.Substring(0, strHwNodeIndex.Length - 1);
                    }
                }
            }
            return strHwNodeIndex;
        }

        /// <summary>
        /// Returns the view's setup IP address fetched synchronously, or null when the view has no
        /// handle.
        /// </summary>
        public string GetSetupIPAddress()
        {
            string strIPAddress = null;
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                strIPAddress = (string)_hardwareManagerMDIView.Invoke(new Func<string>(() => { return _hardwareManagerMDIView.GetSetupIPAddress(); }));

            return strIPAddress;
        }

        /// <summary>
        /// Posted; the controller type change reaches the view after this returns.
        /// </summary>
        public void AdjustControllerType(int nCtrlType, string sCtrlType)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.AdjustControllerType(nCtrlType, sCtrlType); }));
        }

        public void SelectTreeNode(int nSelect)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.SelectTreeNode(nSelect); }));
        }

        public event ChangedControllerDataDelegate ChangedControllerDataMethod;

        /// <summary>
        /// Starts the host notification asynchronously and records its handle, so Dispose and
        /// WaitForAsyncHandle can wait for it.
        /// </summary>
        public void ChangedControllerData(IControllerData cData)
        {
            if (ChangedControllerDataMethod != null)
                _asyncResult = ChangedControllerDataMethod.BeginInvoke(cData, null, null);
        }

        public event ChangedAxisDataDelegate ChangedAxisDataMethod;

        /// <summary>
        /// Nothing happens, the manager updates included, unless a host handler is attached.
        /// Otherwise the manager refreshes the tree error state, rechecks CPU timing only when the
        /// axis type changed, renames the axis in compounds when OldName is set and checks the temp
        /// file; then the host is notified asynchronously and, when the view exists, the caller
        /// waits up to 2000 ms before posting the tree node update.
        /// </summary>
        public void ChangedAxisData(IAxisData axisData, bool bAskToRenameIdentifier, bool bAxisTypeChanged)
        {
            if (ChangedAxisDataMethod != null)
            {
                HWMClient.SetTreeNodeErrorState(Project, Config);
                if (bAxisTypeChanged)
                    HWMClient.CheckCpuTimingSettings(Project, Config);

                if (!string.IsNullOrEmpty(axisData.OldName))
                    HWMClient.ChangeNameInCompounds(Project, Config, axisData.OldName, axisData.Name);

                HWMClient.CheckTempFile(Project, Config, axisData.Name);

                _asyncResult = ChangedAxisDataMethod.BeginInvoke(axisData, bAskToRenameIdentifier, bAxisTypeChanged, null, null);

                if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                {
                    // Wait to let the user update the File Info from the Control Dialog first
                    _asyncResult.AsyncWaitHandle.WaitOne(2000);

                    // The wait can time out, in which case the tree node is adjusted while the
                    // host callback is still running.
                    _hardwareManagerMDIView.BeginInvoke(new Action(() =>
                    {
                        _hardwareManagerMDIView.AdjustMotionSetupTreeNode(true, axisData.Name);
                    }));
                }
            }
        }

        public event ChangedModuleDataDelegate ChangedModuleDataMethod;

        /// <summary>
        /// Tracked like ChangedControllerData; a later call replaces the stored handle.
        /// </summary>
        public void ChangedModuleData(IModuleData moduleData)
        {
            if (ChangedModuleDataMethod != null)
                _asyncResult = ChangedModuleDataMethod.BeginInvoke(moduleData, null, null);
        }

        public event ChangedAxisGroupDataDelegate ChangedAxisGroupDataMethod;

        /// <summary>
        /// The tree error state is refreshed only when a host handler exists; the host is then
        /// notified asynchronously and the handle tracked.
        /// </summary>
        public void ChangedAxisGroupData(IAxisGroupData axisGroupData, string strOldName, bool bRefreshMotionCommands)
        {
            if (ChangedAxisGroupDataMethod != null)
            {
                HWMClient.SetTreeNodeErrorState(Project, Config);
                _asyncResult = ChangedAxisGroupDataMethod.BeginInvoke(axisGroupData, strOldName, bRefreshMotionCommands, null, null);
            }
        }

        /// <summary>
        /// Reads the view's last error without blocking the caller: the view method is wrapped in a
        /// delegate and run through delegate BeginInvoke on a thread-pool thread, not the UI
        /// thread, with the delegate passed as state so the callback can end the call. Nothing
        /// happens when the view has no handle.
        /// </summary>
        public void CheckLastError()
        {
            if (_hardwareManagerMDIView == null || !_hardwareManagerMDIView.IsHandleCreated)
                return;

            var dlg = new GetLastErrorDelegate(_hardwareManagerMDIView.GetLastError);
            var cb = new AsyncCallback(GetLastErrorCallback);
            IAsyncResult ar = dlg.BeginInvoke(cb, dlg);
        }

        /// <summary>
        /// Signature of the view's GetLastError, used by CheckLastError to run it asynchronously.
        /// </summary>
        public delegate UInt32 GetLastErrorDelegate();

        /// <summary>
        /// Completes the asynchronous read on the pool thread: EndInvoke yields the error code, or
        /// rethrows an exception raised by GetLastError, and the code is forwarded to the host.
        /// </summary>
        private void GetLastErrorCallback(IAsyncResult ar)
        {
            var dlg = (GetLastErrorDelegate)ar.AsyncState;
            uint nLastError = dlg.EndInvoke(ar);
            NotifyLastError(nLastError);
        }

        public event NotifyLastErrorDelegate NotifyLastErrorMethod;

        /// <summary>
        /// Fire-and-forget: the host is notified on another thread and the handle is not tracked,
        /// so Dispose does not wait for it.
        /// </summary>
        public void NotifyLastError(uint nLastError)
        {
            if (NotifyLastErrorMethod != null)
                NotifyLastErrorMethod.BeginInvoke(nLastError, null, null);
        }

        /// <summary>
        /// Starts the async chain without awaiting it. Because an async method runs synchronously
        /// up to its first incomplete await, the view's LeaveCurrentControl has already run on the
        /// UI thread when this returns; only the one-millisecond delay finishes later.
        /// </summary>
        public void LeaveCurrentControl()
        {
            LeaveCurrentControlAsync();
        }

        public async Task LeaveCurrentControlAsync()
        {
            await LeaveCurrentControlAsyncStarter();
        }

        /// <summary>
        /// The Invoke blocks until the view has left its control; the short delay only makes the
        /// method yield before completing.
        /// </summary>
        public async Task LeaveCurrentControlAsyncStarter()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.LeaveCurrentControl(); }));
            await Task.Delay(1);
        }

        /// <summary>
        /// Blocks without a timeout until the latest tracked host notification completes; returns
        /// at once if none has been started.
        /// </summary>
        public void WaitForAsyncHandle()
        {
            if (_asyncResult != null)
                _asyncResult.AsyncWaitHandle.WaitOne();
        }

        public event SetMotionSetupActiveDelegate SetMotionSetupActiveMethod;

        /// <summary>
        /// Fire-and-forget like the other host notifications that are not tracked.
        /// </summary>
        public void SetMotionSetupActive(bool bActive)
        {
            if (SetMotionSetupActiveMethod != null)
                SetMotionSetupActiveMethod.BeginInvoke(bActive, null, null);
        }

        public event ActivateMDIWindowDelegate ActivateMDIWindowMethod;

        public void ActivateMDIWindow()
        {
            if (ActivateMDIWindowMethod != null)
                ActivateMDIWindowMethod.BeginInvoke(null, null);
        }

        /// <summary>
        /// Outputs the view's client rectangle edges, fetched synchronously on the UI thread; all
        /// four stay zero when the view has no handle. Right and Bottom are Left + Width and Top +
        /// Height, so a 200 by 100 rectangle at 10,20 gives 10, 20, 210, 120.
        /// </summary>
        public void GetClientRect(out int nLeft, out int nTop, out int nRight, out int nBottom)
        {
            nLeft = 0;
            nTop = 0;
            nRight = 0;
            nBottom = 0;

            if (_hardwareManagerMDIView == null || !_hardwareManagerMDIView.IsHandleCreated)
                return;

            Rectangle rc = (Rectangle)_hardwareManagerMDIView.Invoke(new Func<Rectangle>(() => { return _hardwareManagerMDIView.GetClientSize(); }));
            nLeft = rc.Left;
            nTop = rc.Top;
            nRight = rc.Right;
            nBottom = rc.Bottom;
        }

        public event PopulateIntellisenseDelegate PopulateIntellisensMethod;

        /// <summary>
        /// Invoked directly, so the host has filled its list when this returns.
        /// </summary>
        public void PopulateIntellisense()
        {
            if (PopulateIntellisensMethod != null)
                PopulateIntellisensMethod();
        }

        public event PopulateDotPressedDelegate PopulateDotPressedMethod;

        public void PopulateDotPressed(string strSymbol)
        {
            if (PopulateDotPressedMethod != null)
                PopulateDotPressedMethod(strSymbol);
        }

        /// <summary>
        /// Fills the host's list with every module register symbol of the current project, giving
        /// input flag, name, comment and address per symbol in the order the symbol search returns
        /// them.
        /// </summary>
        public void GetIOs(IIOInfo listIOs)
        {
            var symService = ServiceProvider.Get<ISymbolService>();
            var symbols = symService.ProjectSymbols(new ProjectConfig(Project, Config));
            var ioSymbols = symbols.Find.ModuleRegisters();

            foreach (Symbol symbolReader in ioSymbols)
            {
                listIOs.AddIOInfo(symbolReader.IsInput(), symbolReader.GetName(), symbolReader.Comment, symbolReader.Addr);
            }
        }

        /// <summary>
        /// Posted; focus moves after this returns.
        /// </summary>
        public void SetFocusToForm(bool bForceFocus)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.SetFocusToForm(bForceFocus); }));
        }

        /// <summary>
        /// Runs on the calling thread without a handle check.
        /// </summary>
        internal void UpdateDebugInfoPanel()
        {
            if (_hardwareManagerMDIView != null)
                _hardwareManagerMDIView.UpdateDebugInfoPanel();
        }

        /// <summary>
        /// COM entry point: a null pointer is ignored; otherwise the IUnknown is resolved to its
        /// managed HardwareNode, the cast throwing for any other type, and the internal overload
        /// applied.
        /// </summary>
        public void AdjustHwNode(IntPtr newHwNode)
        {
            if (newHwNode.ToInt64() == 0)
                return;

            var hwNode = (HardwareNode)Marshal.GetObjectForIUnknown(newHwNode);
            AdjustHwNode(hwNode);
        }

        /// <summary>
        /// Replaces the current node and posts it to the view. When the node carries multiple-axis
        /// parameters, each child's key is matched against other registered windows of the same
        /// project and configuration, read from this view rather than from Project and Config, and
        /// each match gets that child as its node plus the parent's parameters. The debug panel is
        /// refreshed last, on the calling thread.
        /// </summary>
        internal void AdjustHwNode(HardwareNode newHwNode)
        {
            // Traced only in the hardware manager debug mode, but the message is built in any
            // case, so a null node throws before anything changes.
            System.Diagnostics.Trace.WriteLineIf(SpecialOptions.Eval.HardwareManagerDebugMode,
                                                 $"### MDI-Client: {newHwNode.Name} - {_hwNode?.UID} --> {newHwNode.UID}");

            _hwNode = newHwNode;
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
            {
                // The posted lambda reads the _hwNode field when it runs, so a node set again in
                // between is the one the view receives.
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.AdjustHwNode(_hwNode); }));

                if (_hwNode.MultipleAxisParameters.HasValues())
                {
                    string strPrjName;
                    string strCfgName;
                    _hardwareManagerMDIView.GetProjectConfig(out strPrjName, out strCfgName);

                    foreach (HardwareNode hwAxisNode in _hwNode.ArrChildNodes)
                    {
                        var axName = hwAxisNode.Key;
                        // Equals(object, object) treats two nulls as equal, so null project or
                        // configuration names compare equal here.
                        var mdiClientAxis = HWMClient.GetMDIClients().FirstOrDefault(m => (Equals(strPrjName, m.Project) && Equals(strCfgName, m.Config) && Equals(axName, m.StrNodeKey)));
                        if (mdiClientAxis != null)
                        {
                            var hwNodeAxis = hwAxisNode;
                            // The recursive call updates that window's own node and view, and a
                            // child that itself has multiple-axis parameters has its children
                            // handled the same way.
                            mdiClientAxis.AdjustHwNode(hwNodeAxis);
                            var mdiViewAxis = mdiClientAxis._hardwareManagerMDIView;
                            mdiViewAxis.BeginInvoke(
                                new Action(
                                    () =>
                                    {
                                        // This lambda also reads this window's _hwNode when it
                                        // runs, not when it is posted.
                                        mdiViewAxis.AdjustMultiAxisParameters(_hwNode.MultipleAxisParameters);
                                    }));
                        }
                    }
                }
            }

            if (_hardwareManagerMDIView != null)
                _hardwareManagerMDIView.UpdateDebugInfoPanel();
        }

        /// <summary>
        /// Stores a non-null node and tells the host about it asynchronously with an IDispatch
        /// pointer to the node and its ID; unlike AdjustHwNode it does not update the view.
        /// </summary>
        public void SetHwNode(HardwareNode hwNode)
        {
            if (hwNode == null)
                return;

            _hwNode = hwNode;
            IntPtr hwNodePtr = Marshal.GetIDispatchForObject(hwNode);
            AdjustDocumentHwNode(hwNodePtr, hwNode.ID);
        }

        public event AdjustDocumentHwNodeDelegate AdjustDocumentHwNodeMethod;

        public void AdjustDocumentHwNode(IntPtr hwNode, string strModuleID)
        {
            // Fire-and-forget; the pointer is handed to the host as it is.
            if (AdjustDocumentHwNodeMethod != null)
                AdjustDocumentHwNodeMethod.BeginInvoke(hwNode, strModuleID, null, null);
        }

        public event SetHelpIDDelegate SetHelpIDMethod;

        /// <summary>
        /// Synchronous: the host has recorded the help ID when this returns.
        /// </summary>
        public void SetHelpID(string strHelpID, IntPtr hwndControl, string strFormName, string strControlName)
        {
            if (SetHelpIDMethod != null)
                SetHelpIDMethod.Invoke(strHelpID, hwndControl, strFormName, strControlName);
        }

        public void ShowHelpTooltip(string strTooltipText)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.ShowTooltip(strTooltipText); }));
        }

        public event EnableCutInMenuDelegate EnableCutInMenuMethod;

        /// <summary>
        /// The cut, paste and copy enable calls are fire-and-forget on another thread, so the menu
        /// state can change after this returns.
        /// </summary>
        public void EnableCutInMenu(bool bEnable)
        {
            if (EnableCutInMenuMethod != null)
                EnableCutInMenuMethod.BeginInvoke(bEnable, null, null);
        }

        public event EnablePasteInMenuDelegate EnablePasteInMenuMethod;

        public void EnablePasteInMenu(bool bEnable)
        {
            if (EnablePasteInMenuMethod != null)
                EnablePasteInMenuMethod.BeginInvoke(bEnable, null, null);
        }

        public event EnableCopyInMenuDelegate EnableCopyInMenuMethod;

        public void EnableCopyInMenu(bool bEnable)
        {
            if (EnableCopyInMenuMethod != null)
                EnableCopyInMenuMethod.BeginInvoke(bEnable, null, null);
        }

        public event IsOSUpdateActiveDelegate IsOSUpdateActiveMethod;

        /// <summary>
        /// False when no handler is attached, otherwise the last handler's answer.
        /// </summary>
        public bool IsOSUpdateActive()
        {
            return (IsOSUpdateActiveMethod != null) && IsOSUpdateActiveMethod.Invoke();
        }

        public event GetMotionAPIUsedDelegate GetMotionAPIUsedMethod;

        /// <summary>
        /// Asks the host first; only when that gives false or no handler is attached is the
        /// project's API reference rebuilt and checked for the item number held in the constant.
        /// Any exception during that check is traced and leaves the result false.
        /// </summary>
        public bool GetMotionAPIUsed()
        {
            bool bAPIUsed = false;
            if (GetMotionAPIUsedMethod != null)
                bAPIUsed = GetMotionAPIUsedMethod.Invoke();

            if (!bAPIUsed)
            {
                try
                {
                    var projectService = ServiceProvider.Get<IProjectService>();
                    var projectContext = projectService.ProjectContext(new ProjectConfig(Project, Config));
                    var apiPara = new Solnolia.Motion.Data.ApiReference(projectContext);
                    apiPara.Update();
                    const string strItemNoIsCRCOrSpline = "MC013000";
                    bAPIUsed = apiPara[strItemNoIsCRCOrSpline] != null;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                }
            }
            return bAPIUsed;
        }

        /// <summary>
        /// Reads the splitter position without waiting indefinitely: the view call is posted and
        /// polled up to 10 times at 50 ms, about half a second. A result in time is returned;
        /// otherwise, or without a view handle, the value is -255. Called on the UI thread itself,
        /// the posted call cannot run while this loop sleeps, so it would time out.
        /// </summary>
        public int UpdateSplitterPos()
        {
            int nSplitterPos = -255;
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
            {
                int nCount = 0;
                IAsyncResult ar = _hardwareManagerMDIView.BeginInvoke(new Func<int>(() => { return _hardwareManagerMDIView.UpdateSplitterPos(); }));
                while (!ar.IsCompleted && nCount < 10)
                {
                    Thread.Sleep(50);
                    nCount++;
                }
                if (ar.IsCompleted)
                    nSplitterPos = (int)_hardwareManagerMDIView.EndInvoke(ar);
            }

            return nSplitterPos;
        }

        /// <summary>
        /// Synchronous; the splitter has moved when this returns.
        /// </summary>
        public void SetSplitterPos(int nSplitterPos)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.SetSplitterPos(nSplitterPos); }));
        }

        /// <summary>
        /// Runs a test action on the UI thread and returns its exit code, or -1 when the view has
        /// no handle.
        /// </summary>
        public int StartTestMethod(int nTestActionID)
        {
            int nExitCode = -1;
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                nExitCode = (int)_hardwareManagerMDIView.Invoke(new Func<int>(() => { return _hardwareManagerMDIView.StartTestMethod(nTestActionID); }));

            return nExitCode;
        }

        /// <summary>
        /// Posted; the view refreshes its name and ID later on the UI thread.
        /// </summary>
        internal void RefreshPubSubNameID()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.RefreshPubSubNameID(); }));
        }

        internal void AdjustSTXVMWindow()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.AdjustSTXVMWindow(); }));
        }

        public void CloseContextMenuStrip()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.CloseContextMenuStrip(); }));
        }

        /// <summary>
        /// Path of the document last passed to ActivateView.
        /// </summary>
        public string MDIPath { get; set; }

        /// <summary>
        /// Synchronous; the setup pages reflect the axis when this returns.
        /// </summary>
        public void RefreshControllerSetupPages(Solnolia.Common.Hardware.IAxis axisData)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.RefreshControllerSetupPages(axisData); }));
        }

        public void RefreshSymbols(string strLibraryFileIndexList)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.RefreshSymbols(strLibraryFileIndexList); }));
        }

        /// <summary>
        /// StrNodeKey is read inside the posted lambda, so the key current when it runs is the one
        /// used.
        /// </summary>
        public void AdjustMotionSetupTreeNode()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.AdjustMotionSetupTreeNode(true, StrNodeKey); }));
        }

        /// <summary>
        /// Synchronous, so the view knows the workspace path before the caller continues.
        /// </summary>
        public void SetWorkspacePath(string strWorkspacePath)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new Action(() => { _hardwareManagerMDIView.SetWorkspacePath(strWorkspacePath); }));
        }

        public void RefreshOPCUASymbols(string strIdent, string strNewIdent, bool isFunc)
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.BeginInvoke(new Action(() => { _hardwareManagerMDIView.RefreshOPCUASymbols(strIdent, strNewIdent, isFunc); }));
        }

        public event AddSTXPToWorkspaceDelegate AddSTXPToWorkspaceMethod;

        /// <summary>
        /// Add requests go out fire-and-forget, while remove, rename and open below run
        /// synchronously.
        /// </summary>
        public void AddSTXPToWorkspace(string path)
        {
            if (AddSTXPToWorkspaceMethod != null)
                AddSTXPToWorkspaceMethod.BeginInvoke(path, null, null);
        }

        public event AddReadonlySTXPToWorkspaceDelegate AddReadonlySTXPToWorkspaceMethod;

        public void AddReadonlySTXPToWorkspace(string path, string folderName)
        {
            if (AddReadonlySTXPToWorkspaceMethod != null)
                AddReadonlySTXPToWorkspaceMethod.BeginInvoke(path, folderName, null, null);
        }

        public event RemoveSTXPFromWorkspaceDelegate RemoveSTXPFromWorkspaceMethod;

        /// <summary>
        /// Synchronous, so the host has processed the removal before this returns.
        /// </summary>
        public void RemoveSTXPFromWorkspace(string path)
        {
            if (RemoveSTXPFromWorkspaceMethod != null)
                RemoveSTXPFromWorkspaceMethod(path);
        }

        public event RenameSTXPInWorkspaceDelegate RenameSTXPInWorkspaceMethod;

        public void RenameSTXPInWorkspace(string path, string newName)
        {
            if (RenameSTXPInWorkspaceMethod != null)
                RenameSTXPInWorkspaceMethod(path, newName);
        }

        public event TryOpenFileDelegate TryOpenFileMethod;

        public void TryOpenFile(string pathFile)
        {
            if (TryOpenFileMethod != null)
                TryOpenFileMethod(pathFile);
        }

        /// <summary>
        /// The modular app kit operations return false without touching the view when it has no
        /// handle; otherwise they block until the view's result arrives from the UI thread.
        /// Short-circuit evaluation keeps Invoke from running in the first case.
        /// </summary>
        public bool saveModularApplicationKit(string machineFileName, string machineName, string productVersion)
        {
            return (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && ((bool)_hardwareManagerMDIView.Invoke(new Func<bool>(() => { return _hardwareManagerMDIView.saveModularApplicationKit(machineFileName, machineName, productVersion); }))));
        }

        public bool updateModularApplicationKit(string machineFileName, string machineName)
        {
            return (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && ((bool)_hardwareManagerMDIView.Invoke(new Func<bool>(() => { return _hardwareManagerMDIView.updateModularApplicationKit(machineFileName, machineName); }))));
        }

        public bool updateHardwareInfoInModularApplicationKit(HardwareNode hwNode)
        {
            return (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && ((bool)_hardwareManagerMDIView.Invoke(new Func<bool>(() => { return _hardwareManagerMDIView.updateHardwareInfoInModularApplicationKit(hwNode);}))));
        }

        internal bool renameMachineInModularAppKit(string strPrjName, string oldMachineSTXP, string newMachineSTXP)
        {
            return (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && ((bool)_hardwareManagerMDIView.Invoke(new Func<bool>(() => { return _hardwareManagerMDIView.renameMachineInModularAppKit(strPrjName, oldMachineSTXP, newMachineSTXP); }))));
        }
        /// <summary>
        /// Same pattern: false without a view handle, otherwise the view's result fetched
        /// synchronously.
        /// </summary>
        public bool RefreshLibrariesInModularAppKit(string[] libdescs)
        {
            return (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated && ((bool)_hardwareManagerMDIView.Invoke(new Func<bool>(() => { return _hardwareManagerMDIView.RefreshLibrariesInModularAppKit(libdescs); }))));
        }

        /// <summary>
        /// MethodInvoker serves like Action here, and the call is synchronous.
        /// </summary>
        public void RefreshFavoriteKinematicInMotionSetup()
        {
            if (_hardwareManagerMDIView != null && _hardwareManagerMDIView.IsHandleCreated)
                _hardwareManagerMDIView.Invoke(new MethodInvoker(() => { _hardwareManagerMDIView.RefreshFavoriteKinematicInMotionSetup(); }));
        }
    }
}
