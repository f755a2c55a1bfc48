/*
 * Hosts a WPF PDO mapping page for one EtherCAT hardware node inside a borderless Windows Forms
 * form, and keeps the node's EtherCAT configuration in step with what the user edits there. The
 * constructor builds a communication service for the node's station address and a generic EtherCAT
 * model, data service, view model and view. Handlers on the data service store it in _sender, fill
 * it from the node, write edits back, validate names and load ESI files. Hardware configuration
 * events and SlaveModuleNr changes are marshalled to the UI thread, where they recompute station
 * addresses and previous-port choices. FormIsClosing has to be called to stop the communication
 * service and unhook the events this class subscribes to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.Model.Factories;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service.Factories;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel.Factories;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.View;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT.View.Factories;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model.Factories;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services.Factories;
using Solnolia.Common.Hardware.EtherCAT.Generic.View;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel.Factories;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Services;
using Solnolia.Common.Validator;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using DialogResult = System.Windows.Forms.DialogResult;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using MessageBox = System.Windows.MessageBox;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT
{
    /// <summary>
    /// Borderless form whose only control is an ElementHost carrying the WPF page. It bridges the
    /// hardware tree (HardwareNode, HardwareConfiguration) and the generic EtherCAT data service,
    /// translating between the module numbers kept on nodes and the station address strings shown
    /// in the page.
    /// </summary>
    public class PDOMappingHost : Form
    {
        /// <summary>
        /// True only when the parent node's Name is exactly "EtherCAT". GetStationAddress uses it
        /// to pick which node supplies the address, and the PDO mapping view model receives it too.
        /// </summary>
        private bool _isSubDevice;
        private HardwareConfiguration _hwConfig;
        private HardwareManagerMDIClient _mdiClient;
        private HardwareManagerMDIView _mdiView;
        private HardwareNode _hwNode;
        private HardwareNode _parentHwNode;
        private PDOMappingPage _pdoMappingPageView;
        private PDOMappingViewModel _pdoMappingViewModel;
        private ActionCommand _setProjectModifiedCommand;
        /// <summary>
        /// Data service captured by the OnInit handler in ConnectDataService. It is assigned
        /// nowhere else, so UpdateStationAddress and HandleAddDeleteEvent depend on OnInit having
        /// been raised first.
        /// </summary>
        private IGenericEtherCATDataService _sender;
        /// <summary>
        /// Communication service for the node's station address. It is switched on and off by
        /// visibility, receives the setup mode, and is shut down and set to null in FormIsClosing.
        /// </summary>
        private ICommDataService _commDataService;
        /// <summary>
        /// Watches elementHostPDO so that communication runs only while the page is visible. It is
        /// stopped and released in FormIsClosing.
        /// </summary>
        private VisibilityObserver _visibilityObserver;

        private IContainer components;
        /// <summary>
        /// Windows Forms host for the WPF PDOMappingPage. It is created in InitializeComponent and
        /// its Child is set in the constructor.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHostPDO;

        /// <summary>
        /// The order of steps matters here. The controls must exist before the page is attached,
        /// _isSubDevice must be set before the station address is read, and the data service
        /// handlers must be attached before the service is initialised.
        /// </summary>
        public PDOMappingHost(
            HardwareConfiguration hwConfig,
            HardwareManagerMDIClient mdiClient,
            HardwareManagerMDIView mdiView,
            HardwareNode hwParentNode,
            HardwareNode hwNode,
            ActionCommand setProjectModifiedCommand,
            ProjectContext prjctx)
        {
            // Creates elementHostPDO, which receives the page further down. Without this call the
            // Child assignment would have no host to write to.
            InitializeComponent();

            _hwConfig = hwConfig;
            _mdiClient = mdiClient;
            _mdiView = mdiView;
            _hwNode = hwNode;
            _parentHwNode = hwParentNode;
            _setProjectModifiedCommand = setProjectModifiedCommand;

            // Exact, case-sensitive comparison. Any other parent name leaves _isSubDevice false,
            // so the parent node supplies the station address.
            if (_parentHwNode.Name == "EtherCAT")
            {
                _isSubDevice = true;
            }

            // Has to run after _isSubDevice is set, because GetStationAddress branches on it.
            var stationAddress = GetStationAddress();
            _commDataService = new CommDataService((ushort)stationAddress, hwConfig);
            // The communication service is initialised here. It is only enabled later, through
            // OnVisibilityChanged, once the observer reports the host as visible.
            _commDataService.Init();

            // One model instance is shared by the data service, the overview view model and the
            // page, so a change made through the data service is seen by all of them.
            IGenericEtherCATModel model = new GenericEtherCATModelFactory().Create();

            IGenericEtherCATDataService dataService = new GenericEtherCATDataServiceFactory().Create(model);
            // Handlers go on before Init is called. If Init raises OnInit, the handler is already
            // there to store _sender and fill the model from the node through InitData.
            ConnectDataService(dataService);
            dataService.Init();

            // The overview view model is built over the same model and data service. The view
            // factory is handed to the page, which builds its views from it.
            IGenericEtherCATOverviewViewModel viewModel = new GenericEtherCATOverviewViewModelFactory().Create(model, dataService);
            viewModel.Init();
            IGenericEtherCATOverviewViewFactory viewFactory = new GenericEtherCATOverviewViewFactory();

            // PDO Mapping
            _pdoMappingViewModel = new PDOMappingViewModel(prjctx.ProjectName, prjctx.ProjectConfigName, _isSubDevice,
                hwParentNode, hwNode, setProjectModifiedCommand, _commDataService);
            // The page takes the generic overview parts together with the PDO mapping view model.
            // Its Loaded event switches it to the overview view.
            _pdoMappingPageView = new PDOMappingPage(model, viewModel, viewFactory, _pdoMappingViewModel);
            _pdoMappingPageView.Loaded += _pdoMappingPageView_Loaded;

            // Both subscriptions are removed again in FormIsClosing. Without that, the
            // configuration and the node would keep this form reachable after it closes.
            _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;
            _hwNode.PropertyChanged += OnPropertyChanged;

            // Putting the WPF page into the host is what makes it visible in the form.
            // FormIsClosing sets the child back to null.
            elementHostPDO.Child = _pdoMappingPageView;

            // Created after the child is attached, so the observer watches a host that actually
            // has content. Start begins reporting changes to OnVisibilityChanged.
            _visibilityObserver = new VisibilityObserver(elementHostPDO);
            _visibilityObserver.VisibilityChanged += OnVisibilityChanged;
            _visibilityObserver.Start();

            // Copies the MDI client's current setup mode into the new service. Later changes
            // arrive through SetSetupMode.
            _commDataService.SetSetupMode(_mdiClient.GetSetupMode());
        }

        /// <summary>
        /// Returns SlaveModuleNr plus EtherCatConfigStationAddressOffset, taken from this node for
        /// a sub device and from the parent otherwise. For example, module number 3 with offset
        /// 1000 gives 1003. The constructor casts the result to ushort.
        /// </summary>
        private int GetStationAddress()
        {
            if (_isSubDevice)
            {
                return  _hwNode.SlaveModuleNr + _hwNode.EtherCatConfigStationAddressOffset;
            }
            // search parent node for index of child
            var index = _parentHwNode.ArrChildNodes.IndexOf(_hwNode);
            // Outside the sub-device case the parent's numbers are used, so every child of the
            // same parent gets the same address.
            return _parentHwNode.SlaveModuleNr + _parentHwNode.EtherCatConfigStationAddressOffset;
        }

        /// <summary>
        /// Enables communication only while the host is visible. The null-conditional call covers
        /// events that arrive after FormIsClosing has cleared the service.
        /// </summary>
        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            _commDataService?.SetEnabled(_visibilityObserver.IsVisible);
        }

        /// <summary>
        /// Once the WPF page has loaded, the PDO mapping view model is told to show the overview.
        /// </summary>
        private void _pdoMappingPageView_Loaded(object sender, RoutedEventArgs e)
        {
            _pdoMappingViewModel.SetCurrentView(ViewType.OverView);
        }

        /// <summary>
        /// Node property changes may come from another thread. Off the UI thread, BeginInvoke
        /// queues the work without waiting. On the UI thread it runs directly.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { OnPropertyChanged(args.PropertyName); }));
            }
            else
            {
                OnPropertyChanged(args.PropertyName);
            }
        }

        /// <summary>
        /// Reacts only to SlaveModuleNr. Every other property name is ignored.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (Equals(propertyName, nameof(HardwareNode.SlaveModuleNr)))
            {
                UpdateStationAddress();
            }
        }

        /// <summary>
        /// Recomputes the displayed station address as SlaveModuleNr + 999, so module number 5
        /// gives "1004". Each address list gets just that one entry. When the node has sub devices,
        /// the first two sub-device fields get addr + 1 and addr + 2 ("1005" and "1006"). This
        /// writes through _sender, which the OnInit handler sets.
        /// </summary>
        private void UpdateStationAddress()
        {
            int addr = _hwNode.SlaveModuleNr + 999;

            List<string> moduleListStr = new List<string>();
            moduleListStr.Add(addr.ToString());
            _sender.SetStationAddressList(moduleListStr);
            _sender.SetStationAddress(addr.ToString());
            // Only two sub-device fields exist, so a node with more sub devices still fills only
            // the first two.
            if (_hwNode.EtherCATConfig.SubDevices.Count > 0)
            {
                _sender.SetSubDevicesAvailable(true);
                List<string> sub1ListStr = new List<string>();
                var subAddr1 = addr + 1;
                sub1ListStr.Add(subAddr1.ToString());
                _sender.SetSubDevice1List(sub1ListStr);
                _sender.SetSubDevice1(subAddr1.ToString());
                List<string> sub2ListStr = new List<string>();
                var subAddr2 = addr + 2;
                sub2ListStr.Add(subAddr2.ToString());
                _sender.SetSubDevice2List(sub2ListStr);
                _sender.SetSubDevice2(subAddr2.ToString());
            }
        }

        /// <summary>
        /// "NodeDeleted", "NodeAdded" and "NodeDropped" all end in HandleAddDeleteEvent, run on the
        /// UI thread with a synchronous Invoke. Any other Property value returns without doing
        /// anything.
        /// </summary>
        private void HwConfigOnHardwareConfigChangedExternal(object sender, EventArgsHardwareConfigurationChanged eventargs)
        {
            if (eventargs.Property == "NodeDeleted")
            {
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => { HandleAddDeleteEvent(); }));
                }
                else
                {
                    HandleAddDeleteEvent();
                }
                return;
            }
            // Anything that is not "NodeAdded" lands here. Only "NodeDropped" goes on to be
            // handled, and the rest are dropped.
            if (eventargs.Property != "NodeAdded")
            {
                if (eventargs.Property == "NodeDropped")
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() => { HandleAddDeleteEvent(); }));
                    }
                    else
                    {
                        HandleAddDeleteEvent();
                    }
                }
                return;
            }
            // What remains is "NodeAdded". It is marshalled the same way as the other two cases.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => { HandleAddDeleteEvent(); }));
                return;
            }
            HandleAddDeleteEvent();
        }

        /// <summary>
        /// After the tree changes, rebuilds the list of possible previous addresses and then
        /// reselects the one stored on the node. A stored value of -1 means none. For example, a
        /// stored station address of 4 gives the prefix "1003", and each list entry starting with
        /// "1003" is applied.
        /// </summary>
        private void HandleAddDeleteEvent()
        {
            FillPreviousPortAddr(_sender);

            // recalculate the previous port info for the node
            if (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1)
            {
                // The Model or its list may still be null. In that case the address list has been
                // refreshed but nothing is reselected.
                if (_sender.Model?.PreviousAddressList != null)
                {
                    var prevPortAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;
                    foreach (var prevAddr in _sender.Model.PreviousAddressList)
                    {
                        // Every matching entry sets the address, rebuilds the ports and sets the
                        // port, so with several matches the last one wins.
                        if (prevAddr.StartsWith(prevPortAddr.ToString()))
                        {
                            _sender.SetPreviousAddr(prevAddr);
                            UpdatePorts(_sender);
                            _sender.SetPreviousPort(_hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the "previous address" choices from all children of the parent node for which
        /// SelectPreviousPorts returns true. Each entry is the station address (SlaveModuleNr +
        /// 999) followed by GetNameForEtherCat(" - "). Each sub device adds one more entry at the
        /// next address with the same name. For example, module 2 with two sub devices yields 1001,
        /// 1002 and 1003.
        /// </summary>
        private void FillPreviousPortAddr(IGenericEtherCATDataService sender)
        {
            var stationAddresses = new List<string>();
            if (_parentHwNode != null)
            {
                foreach (HardwareNode childNode in _parentHwNode.ArrChildNodes)
                {
                    if (childNode.EtherCATConfig.SelectPreviousPorts())
                    {
                        var stationAddress = childNode.SlaveModuleNr + 999;
                        stationAddresses.Add(stationAddress + childNode.GetNameForEtherCat(" - "));
                        // also (possibly) add subdevice addresses
                        for (var i = 0; i < childNode.EtherCATConfig.SubDevices.Count; i++)
                        {
                            stationAddress++;
                            stationAddresses.Add(stationAddress + childNode.GetNameForEtherCat(" - "));
                        }
                    }
                }
            }

            // When at least one address exists, an empty entry is put at index 0 so the user can
            // choose no previous address. When the list is empty, only the enabled flag is cleared
            // and no new list is sent.
            if (stationAddresses.Count > 0)
            {
                stationAddresses.Insert(0, string.Empty);
                sender.SetPreviousAddrList(stationAddresses);
                sender.SetPreviousAddressEnabled(true);
            }
            else
            {
                // just disable it if no port address available
                sender.SetPreviousAddressEnabled(false);
            }
        }

        /// <summary>
        /// Fills the model's PreviousPortList with the port labels of the device behind the
        /// selected previous address. The number that GetPrevPortAddr reads from the entry, minus
        /// 999, gives the module number to look for. For example, 1003 gives 4. A child with module
        /// number 2 and two sub devices covers 3 and 4, so 4 selects SubDevices[4 - 2 - 1], the
        /// second sub device.
        /// </summary>
        private void UpdatePorts(IGenericEtherCATDataService sender)
        {
            var portNames = new List<string>();

            // No previous address means the port list is replaced by an empty one.
            if (string.IsNullOrEmpty(sender.Model.PreviousAddress))
            {
                sender.Model.PreviousPortList = portNames;
                return;
            }

            var slaveModNr = HardwareNode.GetPrevPortAddr(" - ", sender.Model.PreviousAddress) - 999;
            // Children are checked in tree order. The first one whose own number or sub-device
            // range matches supplies the ports, and the loop stops there.
            foreach (HardwareNode childNode in _parentHwNode.ArrChildNodes)
            {
                if (childNode.SlaveModuleNr == slaveModNr)
                {
                    FillPortsArray(childNode.EtherCATConfig.Ports, out var portLabels);
                    portNames.AddRange(portLabels.ToArray());
                    break;
                }
                if (childNode.EtherCATConfig.SubDevices.Count > 0 &&
                    slaveModNr > childNode.SlaveModuleNr &&
                    slaveModNr <= childNode.SlaveModuleNr + childNode.EtherCATConfig.SubDevices.Count)
                {
                    var subDevice = childNode.EtherCATConfig.SubDevices[slaveModNr - childNode.SlaveModuleNr - 1];
                    FillPortsArray(subDevice.Ports, out var portLabels);
                    portNames.AddRange(portLabels.ToArray());
                    break;
                }
            }
            sender.Model.PreviousPortList = portNames;

            // Restores the node's stored previous port as a label only when the model has no port
            // yet, ports are available and the node has a stored port. A choice the user already
            // made is not overwritten.
            if (string.IsNullOrEmpty(sender.Model.PreviousPort) &&
                portNames.Count > 0 && !string.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort))
            {
                sender.Model.PreviousPort = _hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig);
            }
        }

        /// <summary>
        /// Returns the labels of ports whose Type is "MII", skipping the entry at position 0
        /// whatever its type. The index counts every port, so [MII A, MII B, EBUS C, MII D] gives B
        /// and D. An empty port list gives an empty result.
        /// </summary>
        private void FillPortsArray(List<Port> ports, out List<string> portLabels)
        {
            portLabels = new List<string>();
            var index = 0;
            foreach (var port in ports)
            {
                // don't use the first port entry and only MII ports
                if (port.Type == "MII" && index > 0)
                {
                    portLabels.Add(port.Label);
                }
                index++;
            }
        }

        /// <summary>
        /// Collects the files an ESI file refers to. These are the inner texts of every
        /// InfoReference, DictionaryFile, DiagFile and ImageFile16x14 element anywhere in the
        /// document, plus every EdsFile attribute. Duplicates are dropped, and only names that
        /// exist relative to the ESI file's directory are kept. Any failure is written to the
        /// console and rethrown to the caller.
        /// </summary>
        private static IEnumerable<string> GetIncludeFiles(string esiFile)
        {
            var includeFiles = new List<string>();
            var elements = new[] { "InfoReference", "DictionaryFile", "DiagFile", "ImageFile16x14" };
            var attributes = new[] { "EdsFile" };

            try
            {
                var esiDir = Path.GetDirectoryName(esiFile);
                var doc = new XmlDocument();
                doc.Load(esiFile);
                foreach (var e in elements)
                {
                    // The leading "//" selects matching elements at any depth, not just under the
                    // root.
                    var nodes = doc.DocumentElement?.SelectNodes("//" + e);
                    if (nodes != null)
                    {
                        includeFiles.AddRange(nodes.Cast<XmlElement>().Select(el => el.InnerText).Distinct());
                    }
                }

                foreach (var a in attributes)
                {
                    var nodes = doc.DocumentElement?.SelectNodes("//@" + a);
                    if (nodes != null)
                    {
                        includeFiles.AddRange(nodes.Cast<XmlAttribute>().Select(att => att.InnerText).Distinct());
                    }
                }

                // The list can gather the same name from different element kinds, so a second
                // Distinct runs over the combined list. A null directory raises
                // InvalidOperationException, which the catch below rethrows.
                includeFiles = includeFiles.Distinct().Where(f => File.Exists(Path.Combine(esiDir ?? throw new InvalidOperationException(), f))).ToList();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                throw;
            }

            return includeFiles;
        }

        /// <summary>
        /// Copies an ESI file and its include files into strDestDir, creating the folder when
        /// needed. It returns true on success, and also when source and destination are the same.
        /// Any exception, including ones from GetIncludeFiles, is turned into false with its
        /// message in strErrorMessage. Include files copied before a failure stay in place.
        /// </summary>
        public static bool CopyESIFile(string strSourceFile, string strDestDir, string strDestFile, ref string strErrorMessage)
        {
            try
            {
                if (!Directory.Exists(strDestDir))
                {
                    Directory.CreateDirectory(strDestDir);
                }

                var strDestination = Path.Combine(strDestDir, strDestFile);

                // Source and destination strings that are equal ignoring case mean nothing is
                // copied. This keeps the file from being deleted just before it would be copied
                // onto itself.
                if (string.Compare(strSourceFile, strDestination, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }

                // The read-only flag is cleared first because File.Delete fails on a read-only
                // file. Deleting lets the plain File.Copy below succeed.
                if (File.Exists(strDestination))
                {
                    // remove read-only attribute
                    File.SetAttributes(strDestination, File.GetAttributes(strDestination) & ~FileAttributes.ReadOnly);
                    // overwrite existing file
                    File.Delete(strDestination);
                }

                // main file
                File.Copy(strSourceFile, strDestination);

                // include files
                var dir = Path.GetDirectoryName(strSourceFile);
                // Include names are relative to the source file's folder. Their subfolders are
                // recreated under the destination.
                foreach (var includeFile in GetIncludeFiles(strSourceFile))
                {
                    var inpath = Path.Combine(dir ?? throw new InvalidOperationException(), includeFile);
                    var outpath = Path.Combine(strDestDir, includeFile);
                    // Skips any include name that resolves outside the source folder or the
                    // destination folder, for example one starting with "..\". Such a name is not
                    // copied, and no error is raised.
                    if (!IsInsideDirectory(dir, inpath) || !IsInsideDirectory(strDestDir, outpath))
                    {
                        // include files are only taken from below the source folder and copied below the destination folder
                        continue;
                    }
                    var outdir = Path.GetDirectoryName(outpath);
                    if (!Directory.Exists(outdir))
                    {
                        Directory.CreateDirectory(outdir ?? throw new InvalidOperationException());
                    }

                    if (File.Exists(outpath))
                    {
                        // remove read-only attribute
                        File.SetAttributes(outpath, File.GetAttributes(outpath) & ~FileAttributes.ReadOnly);
                        // overwrite existing file
                        File.Delete(outpath);
                    }
                    // The target was deleted just above, so overwrite is only needed when it
                    // reappears in between.
                    File.Copy(inpath, outpath, true);
                }

            }
            catch (Exception e)
            {
                strErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests whether path lies under baseDir after both are made absolute. Trailing separators
        /// are trimmed and exactly one is added, so base "C:\a" matches "C:\a\x.xml" but not
        /// "C:\ab\x.xml". The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            var fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Fills the data service from the node. This covers name, identity, ESI file details,
        /// station addresses and the previous address and port. A generic module only gets its name
        /// and product code, taken from ModuleIdent (255 gives "#xFF"), and returns before anything
        /// else is set.
        /// </summary>
        private void InitData(IGenericEtherCATDataService sender)
        {
            sender.SetName(_hwNode.UserName);

            if (_hwNode.EtherCATConfig.IsGenericModule)
            {
                sender.SetProductCode($"#x{_hwNode.EtherCATConfig.ModuleIdent:X}");
                return;
            }
            else
            {
                sender.SetVendor(_hwNode.EtherCATConfig.VendorName);
                sender.SetDescription(_hwNode.EtherCATConfig.Description);
                // Revision and product code are shown only for a node with a vendor, meaning
                // VendorID > 0. Vendor name and description are set either way.
                if (_hwNode.EtherCATConfig.VendorID > 0)
                {
                    sender.SetRevision($"#x{_hwNode.EtherCATConfig.RevisionNo:X}");
                    sender.SetProductCode($"#x{_hwNode.EtherCATConfig.ProductCode:X}");
                }
            }

            // ESI details appear only after a file has been assigned. The assignment date is
            // stored as ticks by the ESI loader and shown with the current culture's short date
            // and time formats.
            if (!string.IsNullOrEmpty(_hwNode.EtherCATConfig.ESIFilename))
            {
                sender.SetFilename(_hwNode.EtherCATConfig.ESIFilename);
                sender.SetFilesize(_hwNode.EtherCATConfig.ESIFilesize.ToString());
                var value = new DateTime(_hwNode.EtherCATConfig.ESIAssignmentDate);
                sender.SetAssignedOn(value.ToShortDateString() + " " + value.ToShortTimeString());
            }

            // Same address rule as UpdateStationAddress, here applied to the given sender and with
            // the device ID added.
            var addr = _hwNode.SlaveModuleNr + 999;
            List<string> moduleListStr = new List<string>();
            moduleListStr.Add(addr.ToString());
            sender.SetStationAddressList(moduleListStr);
            sender.SetDeviceID(_hwNode.DeviceID.ToString());
            sender.SetStationAddress(addr.ToString());
            if (_hwNode.EtherCATConfig.SubDevices.Count > 0)
            {
                sender.SetSubDevicesAvailable(true);
                List<string> sub1ListStr = new List<string>();
                var subAddr1 = addr + 1;
                sub1ListStr.Add(subAddr1.ToString());
                sender.SetSubDevice1List(sub1ListStr);
                sender.SetSubDevice1(subAddr1.ToString());
                List<string> sub2ListStr = new List<string>();
                var subAddr2 = addr + 2;
                sub2ListStr.Add(subAddr2.ToString());
                sender.SetSubDevice2List(sub2ListStr);
                sender.SetSubDevice2(subAddr2.ToString());
            }

            // Same previous-address rebuild and reselection as HandleAddDeleteEvent, but on the
            // sender passed in. It works even before _sender has been stored.
            FillPreviousPortAddr(sender);
            // recalculate the previous port info for the node
            if (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1)
            {
                if (sender.Model?.PreviousAddressList != null)
                {
                    var prevPortAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;
                    foreach (var prevAddr in sender.Model.PreviousAddressList)
                    {
                        if (prevAddr.StartsWith(prevPortAddr.ToString()))
                        {
                            sender.SetPreviousAddr(prevAddr);
                            UpdatePorts(sender);
                            sender.SetPreviousPort(_hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null service gets no handlers. The constructor still calls Init on it afterwards.
        /// </summary>
        private void ConnectDataService(IGenericEtherCATDataService service)
        {
            if (service == null)
            {
                return;
            }
            // Stores the initialised service in _sender for later event handlers, then fills it
            // from the node.
            service.OnInit += sender =>
            {
                _sender = sender;
                InitData(sender);
            };

            // Writes saved page values back to the node. Name goes to UserName, and
            // PreviousAddress and PreviousPort go to the EtherCAT config. Any save with a non-null
            // sender marks the project modified, even for property names not handled here.
            service.OnSaveProperty += (sender, propertyName) =>
            {
                if (sender == null)
                {
                    return;
                }
                if (propertyName == "Name")
                {
                    _hwNode.UserName = sender.Model.Name;
                }
                else if (propertyName == "PreviousAddress")
                {
                    // A chosen entry is stored as the number GetPrevPortAddr reads from it, minus
                    // 999. "1003 - …" would store 4. The previous node's UID is then recomputed
                    // from that station address.
                    if (!string.IsNullOrEmpty(sender.Model.PreviousAddress))
                    {
                        var prevPortAddr =
                            HardwareNode.GetPrevPortAddr(" - ", sender.Model.PreviousAddress);
                        _hwNode.EtherCATConfig.PreviousPortStationAddr = prevPortAddr - 999;
                        _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(_hwConfig);
                    }
                    else
                    {
                        // Clearing the choice stores -1 and UID 0. InitData and
                        // HandleAddDeleteEvent read -1 as "no previous port".
                        _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                        _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                    }
                    // A new previous address changes which device's ports can be chosen, so the
                    // port list is rebuilt at once.
                    UpdatePorts(sender);
                }
                else if (propertyName == "PreviousPort")
                {
                    // The label is turned back into a port using the stored
                    // PreviousPortStationAddr. It therefore resolves against the address saved
                    // most recently.
                    _hwNode.EtherCATConfig.PreviousPort =
                        _hwNode.EtherCATConfig.ConvertLabelToPort(_parentHwNode, _hwNode.EtherCATConfig.PreviousPortStationAddr, sender.Model.PreviousPort);
                }

                _setProjectModifiedCommand.Execute(null);
            };

            // Only Name is checked. It must be non-null and pass IdentifierValidator with a limit
            // of 255. Every other property is accepted.
            service.OnValidateProperty += (sender, propertyName, value) =>
            {
                if (propertyName == "Name")
                {
                    if (value == null || !IdentifierValidator.IsValid(value.ToString(), 255))
                    {
                        return false;
                    }
                }
                return true;
            };

            // Loads an ESI file chosen by the user into the node's EtherCAT configuration. A node
            // that already has a vendor asks for confirmation first, and "No" cancels with nothing
            // changed.
            service.OnExecuteLoadESIFile += (sender)  =>
            {
                if (_hwNode.EtherCATConfig.VendorID != 0 &&
                    MessageBox.Show(FenvoDor.Properties.Resources.GenericEtherCATDeviceOverwrite, _mdiClient.HWMClient.AppName, MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
                var ofd = new OpenFileDialog
                {
                    Title = FenvoDor.Properties.Resources.BrowseESIFiles,
                    Multiselect = false,
                    RestoreDirectory = true,
                    Filter = FenvoDor.Properties.Resources.ESIFileFilter
                };

                // Cancelling the file dialog leaves everything untouched.
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // validESIFile becomes false when the root element is not EtherCATInfo.
                    // deviceDataMissing becomes true when an exception is caught. The two flags
                    // choose the final branch: copy and refresh, report an invalid file, or
                    // neither.
                    var validESIFile = true;
                    var deviceDataMissing = false;
                    try
                    {
                        var doc = new XmlDocument();
                        doc.Load(ofd.FileName);
                        if (doc.DocumentElement != null && doc.DocumentElement.Name != "EtherCATInfo")
                        {
                            validESIFile = false;
                        }

                        // Every InfoReference must exist next to the chosen file. The first
                        // missing one shows an error and abandons the load before any node data
                        // has been reset.
                        var infoReference = XmlUtilities.GetValues<string>(doc, "EtherCATInfo/InfoReference");
                        if (infoReference != null && infoReference.Any())
                        {
                            foreach (var ir in infoReference)
                            {
                                var dir = Path.GetDirectoryName(ofd.FileName);
                                if (!string.IsNullOrEmpty(dir))
                                {
                                    string path = Path.Combine(dir, ir);
                                    if (!File.Exists(path))
                                    {
                                        MessageBox.Show(string.Format(FenvoDor.Properties.Resources.GenericEtherCATInvalidInfoReference, path),
                                                        _mdiClient.HWMClient.AppName, MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }
                                }
                            }
                        }
                        if (validESIFile)
                        {
                            // Vendor values fall back to 0 or empty when absent. The logo text is
                            // trimmed.
                            var vendorID = XmlUtilities.GetValue<uint>(doc, "EtherCATInfo/Vendor/Id", 0);
                            var vendorName = XmlUtilities.GetValue<string>(doc, "EtherCATInfo/Vendor/Name", string.Empty);
                            var vendorLogo = XmlUtilities.GetValue<string>(doc, "EtherCATInfo/Vendor/ImageData16x14", string.Empty).Trim();

                            // try to find the corresponding device data section
                            var devices = doc.SelectNodes("EtherCATInfo/Descriptions/Devices/Device[not(@Invisible='1')]"); // filter "hidden" devices
                            // Devices with Invisible='1' are left out. When no visible device
                            // remains, the node is not changed, but the flags stay set, so the
                            // copy and refresh below still run.
                            if (devices != null && devices.Count > 0)
                            {
                                XmlNode device;
                                var moduleIdents = new HashSet<uint>();
                                // With two or more devices the user picks one. Each is listed by
                                // name and RevisionNo in document order, so the selected index
                                // maps straight onto devices.
                                if (devices.Count >= 2)
                                {
                                    // provide a selection dialog for the user
                                    var selDlg = new EtherCatSelectDeviceDialog();
                                    foreach (XmlNode node in devices)
                                    {
                                        var revisionNo = XmlUtilities.GetValue<string>(node, "Type/@RevisionNo", string.Empty);
                                        var deviceName = GenericEtherCATHelper.ReadNameTag(node) + ", RevisionNo: " + revisionNo;
                                        selDlg.AddDevice(deviceName);
                                    }

                                    if (selDlg.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }

                                    // Cancelling the dialog or an index outside the list abandons
                                    // the load before the reset.
                                    if (selDlg.GetSelectedDeviceIndex() < 0 || selDlg.GetSelectedDeviceIndex() >= devices.Count)
                                    {
                                        return;
                                    }
                                    device = devices[selDlg.GetSelectedDeviceIndex()];
                                }
                                else
                                {
                                    device = devices[0];
                                }

                                // clear all possibly previously loaded data (there is no other way instead of a full reset)
                                _hwNode.EtherCATConfig.ResetToDefaults();

                                // read slots
                                var slots = device.SelectNodes("Slots/Slot");
                                // From here on the node's config has been reset to defaults, and
                                // the device's slots are read into it. HasSlots reflects whether
                                // any Slot element exists.
                                if (slots != null)
                                {
                                    _hwNode.EtherCATConfig.HasSlots = slots.Count > 0;
                                    if (_hwNode.EtherCATConfig.HasSlots)
                                    {
                                        _hwNode.EtherCATConfig.SlotPdoIncrement = XmlUtilities.GetValue<uint>(device, "Slots/@SlotPdoIncrement", 0);
                                        _hwNode.EtherCATConfig.SlotIndexIncrement = XmlUtilities.GetValue<uint>(device, "Slots/@SlotIndexIncrement", 0);
                                        _hwNode.EtherCATConfig.SlotGroupPdoIncrement = XmlUtilities.GetValue<uint>(device, "Slots/@SlotGroupPdoIncrement", 0);
                                        _hwNode.EtherCATConfig.SlotGroupIndexIncrement = XmlUtilities.GetValue<uint>(device, "Slots/@SlotGroupIndexIncrement", 0);

                                        // For each slot, the first ModuleIdent whose Default
                                        // attribute is nonzero becomes the slot's default. Only
                                        // slots with exactly one instance (min = max = 1) add that
                                        // ident to moduleIdents, and the PDOs of those modules are
                                        // read further down.
                                        foreach (XmlNode slotNode in slots)
                                        {
                                            var slot = new Slot
                                            {
                                                Name = XmlUtilities.GetValue<string>(slotNode, "Name", string.Empty),
                                                MinInstances = XmlUtilities.GetValue<uint>(slotNode, "@MinInstances", 0),
                                                MaxInstances = XmlUtilities.GetValue<uint>(slotNode, "@MaxInstances", 0),
                                            };
                                            var moduleIdentNode = slotNode.SelectNodes("ModuleIdent");
                                            if (moduleIdentNode != null)
                                            {
                                                foreach (XmlNode identNode in moduleIdentNode)
                                                {
                                                    if (XmlUtilities.GetValue<uint>(identNode, "@Default", 0) != 0)
                                                    {
                                                        slot.ModuleIdentDefault = XmlUtilities.ConvertValue<uint>(identNode.InnerText);
                                                        // only for single module slots (min = max = 1) add the default module ident to the list
                                                        if (slot.MinInstances == 1 && slot.MaxInstances == 1)
                                                        {
                                                            moduleIdents.Add(slot.ModuleIdentDefault);
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            _hwNode.EtherCATConfig.Slots.Add(slot);
                                        }
                                    }
                                }

                                // read ports
                                if (_hwNode.EtherCATConfig.Ports.Count == 0)
                                {
                                    // Ports are read from Info/Port only when the config holds
                                    // none after the reset. Type and Label default to empty
                                    // strings.
                                    var ports = device.SelectNodes("Info/Port");
                                    if (ports != null)
                                    {
                                        foreach (XmlNode portNode in ports)
                                        {
                                            var port = new Port
                                            {
                                                Type = XmlUtilities.GetValue<string>(portNode, "Type", string.Empty),
                                                Label = XmlUtilities.GetValue<string>(portNode, "Label", string.Empty)
                                            };
                                            _hwNode.EtherCATConfig.Ports.Add(port);
                                        }
                                    }
                                }

                                // read sub devices
                                var subDevices = device.SelectNodes("SubDevice");
                                // Each SubDevice is matched by ProductCode and RevisionNo against
                                // the visible devices of the same file. An existing sub device
                                // with that identity is reused, and otherwise one is created. Its
                                // ports come from the matched device's Info/Port, but only when it
                                // has none yet.
                                if (subDevices != null)
                                {
                                    foreach (XmlNode subDevNode in subDevices)
                                    {
                                        // get sub device ID
                                        var productCode = XmlUtilities.GetValue<uint>(subDevNode, "@ProductCode", 0);
                                        var revisionNo = XmlUtilities.GetValue<uint>(subDevNode, "@RevisionNo", 0);

                                        // try to find corresponding device node
                                        foreach (XmlNode deviceNode in devices)
                                        {
                                            var productCodeDevice = XmlUtilities.GetValue<uint>(deviceNode, "Type/@ProductCode", 0);
                                            var revisionNoDevice = XmlUtilities.GetValue<uint>(deviceNode, "Type/@RevisionNo", 0);

                                            if (productCodeDevice == productCode && revisionNoDevice == revisionNo)
                                            {
                                                // get the corresponding sub device from the device ID
                                                EtherCATSubDevice subDevice = null;
                                                foreach (var sd in _hwNode.EtherCATConfig.SubDevices)
                                                {
                                                    if (sd.ProductCode == productCode && sd.RevisionNo == revisionNo)
                                                    {
                                                        subDevice = sd;
                                                        break;
                                                    }
                                                }

                                                if (subDevice == null)
                                                {
                                                    // create a new sub device
                                                    subDevice = new EtherCATSubDevice { ProductCode = productCode, RevisionNo = revisionNo };
                                                    _hwNode.EtherCATConfig.SubDevices.Add(subDevice);
                                                }

                                                // read the sub device ports
                                                if (subDevice.Ports.Count == 0)
                                                {
                                                    // sub device has no ports defined, so read the default ports
                                                    var ports = deviceNode.SelectNodes("Info/Port");
                                                    if (ports != null)
                                                    {
                                                        foreach (XmlNode portNode in ports)
                                                        {
                                                            var port = new Port
                                                            {
                                                                Type = XmlUtilities.GetValue<string>(portNode, "Type", string.Empty),
                                                                Label = XmlUtilities.GetValue<string>(portNode, "Label", string.Empty)
                                                            };
                                                            subDevice.Ports.Add(port);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // read the PDOs
                                _hwNode.EtherCATConfig.RxPdo.Clear();
                                // ReadPDO is expected to add to RxPdo, and the PDO just read is
                                // taken as the last list element. When that PDO has a non-empty
                                // Sm, each of its entries becomes an active PDO entry. For an
                                // integer index 28672 with sub-index 1 the address reads
                                // "0x7000:1".
                                var rxpdo = device.SelectNodes("RxPdo");
                                if (rxpdo != null)
                                {
                                    foreach (XmlNode rxpdosub in rxpdo)
                                    {
                                        _hwNode.ReadPDO(rxpdosub, EtherCATPDOTypeEnum.rx);
                                        var pdo = _hwNode.EtherCATConfig.RxPdo[_hwNode.EtherCATConfig.RxPdo.Count - 1];
                                        if (!string.IsNullOrEmpty(pdo.Sm))
                                        {
                                            // add the PDO entries to the active pdo entries
                                            foreach (var entry in pdo.PDOEntries)
                                            {
                                                var pdoEntry = new ActivePDOEntry
                                                {
                                                    PDOName = pdo.Name,
                                                    PDOIndex = pdo.Index,
                                                    PDOEntry = entry.Name,
                                                    Address = string.Format("0x{0:x}:{1}", entry.Index, entry.SubIndex)
                                                };
                                                _hwNode.EtherCATConfig.ActivePdoEntries.Add(pdoEntry);
                                            }
                                        }
                                    }
                                }

                                // Transmit PDOs are handled exactly like the receive PDOs above,
                                // going into TxPdo and the same active entry list.
                                _hwNode.EtherCATConfig.TxPdo.Clear();
                                var pdosub = device.SelectNodes("TxPdo");
                                if (pdosub != null)
                                {
                                    foreach (XmlNode txpdosub in pdosub)
                                    {
                                        _hwNode.ReadPDO(txpdosub, EtherCATPDOTypeEnum.tx);
                                        var pdo = _hwNode.EtherCATConfig.TxPdo[_hwNode.EtherCATConfig.TxPdo.Count - 1];
                                        if (!string.IsNullOrEmpty(pdo.Sm))
                                        {
                                            // add the PDO entries to the active pdo entries
                                            foreach (var entry in pdo.PDOEntries)
                                            {
                                                var pdoEntry = new ActivePDOEntry
                                                {
                                                    PDOName = pdo.Name,
                                                    PDOIndex = pdo.Index,
                                                    PDOEntry = entry.Name,
                                                    Address = string.Format("0x{0:x}:{1}", entry.Index, entry.SubIndex)
                                                };
                                                _hwNode.EtherCATConfig.ActivePdoEntries.Add(pdoEntry);
                                            }
                                        }
                                    }
                                }

                                // read the PDOs of the default module idents from the modules section
                                foreach (var moduleIdent in moduleIdents)
                                {
                                    // For each default module ident, every Module whose
                                    // Type/@ModuleIdent matches adds its Rx and Tx PDOs after the
                                    // device's own PDOs. The same rule applies: PDOs with an Sm
                                    // become active entries.
                                    var modules = doc.SelectNodes("EtherCATInfo/Descriptions/Modules/Module");
                                    if (modules != null)
                                    {
                                        foreach (XmlNode node in modules)
                                        {
                                            var currentModuleIdent = XmlUtilities.GetValue<uint>(node, "Type/@ModuleIdent", 0);
                                            if (currentModuleIdent == moduleIdent)
                                            {
                                                // read the PDOs
                                                var rxPdoMod = node.SelectNodes("RxPdo");
                                                if (rxPdoMod != null)
                                                {
                                                    foreach (XmlNode node2 in rxPdoMod)
                                                    {
                                                        _hwNode.ReadPDO(node2, EtherCATPDOTypeEnum.rx);
                                                        var pdo = _hwNode.EtherCATConfig.RxPdo[_hwNode.EtherCATConfig.RxPdo.Count - 1];
                                                        if (!string.IsNullOrEmpty(pdo.Sm))
                                                        {
                                                            // add the PDO entries to the active pdo entries
                                                            foreach (var entry in pdo.PDOEntries)
                                                            {
                                                                var pdoEntry = new ActivePDOEntry
                                                                {
                                                                    PDOName = pdo.Name,
                                                                    PDOIndex = pdo.Index,
                                                                    PDOEntry = entry.Name,
                                                                    Address = string.Format("0x{0:x}:{1}", entry.Index, entry.SubIndex)
                                                                };
                                                                _hwNode.EtherCATConfig.ActivePdoEntries.Add(pdoEntry);
                                                            }
                                                        }
                                                    }
                                                }

                                                var txPdoMod = node.SelectNodes("TxPdo");
                                                if (txPdoMod != null)
                                                {
                                                    foreach (XmlNode node2 in txPdoMod)
                                                    {
                                                        _hwNode.ReadPDO(node2, EtherCATPDOTypeEnum.tx);
                                                        var pdo = _hwNode.EtherCATConfig.TxPdo[_hwNode.EtherCATConfig.TxPdo.Count - 1];
                                                        if (!string.IsNullOrEmpty(pdo.Sm))
                                                        {
                                                            // add the PDO entries to the active pdo entries
                                                            foreach (var entry in pdo.PDOEntries)
                                                            {
                                                                var pdoEntry = new ActivePDOEntry
                                                                {
                                                                    PDOName = pdo.Name,
                                                                    PDOIndex = pdo.Index,
                                                                    PDOEntry = entry.Name,
                                                                    Address = string.Format("0x{0:x}:{1}", entry.Index, entry.SubIndex)
                                                                };
                                                                _hwNode.EtherCATConfig.ActivePdoEntries.Add(pdoEntry);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The device's identity comes from its Type attributes. A missing
                                // attribute gives 0.
                                var productCodeVendor = XmlUtilities.GetValue<uint>(device, "Type/@ProductCode", 0);
                                var revisionNoVendor = XmlUtilities.GetValue<uint>(device, "Type/@RevisionNo", 0);
                                var name = GenericEtherCATHelper.ReadNameTag(device);

                                _hwNode.EtherCATConfig.VendorID = vendorID;
                                _hwNode.EtherCATConfig.VendorName = vendorName;
                                _hwNode.EtherCATConfig.VendorLogo = vendorLogo;
                                _hwNode.EtherCATConfig.ProductCode = productCodeVendor;
                                _hwNode.EtherCATConfig.RevisionNo = revisionNoVendor;
                                _hwNode.EtherCATConfig.Description = name;

                                // The node is renamed to the device name and flagged as generic.
                                // It records the ESI file name without its folder, the file size
                                // in bytes, and the current time in ticks, which InitData shows as
                                // the assignment date.
                                _hwNode.Name = name;
                                _hwNode.EtherCATConfig.IsGenericDevice = true;
                                _hwNode.EtherCATConfig.ESIFilename = Path.GetFileName(ofd.FileName);
                                _hwNode.EtherCATConfig.ESIFilesize = new FileInfo(ofd.FileName).Length;
                                _hwNode.EtherCATConfig.ESIAssignmentDate = DateTime.Now.Ticks;

                                // Child nodes are cleared so that sub-device nodes from an earlier
                                // device do not remain.
                                _hwNode.ArrChildNodes.Clear(); // reset subdevices

                                // The previous address and port are blanked, because the choice
                                // made for the old device no longer applies.
                                sender.SetPreviousAddr(string.Empty);
                                sender.SetPreviousPort(string.Empty);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // Any parse or read error is shown as-is. It blocks both the copy and the
                        // invalid-file message below.
                        deviceDataMissing = true;
                        MessageBox.Show(ex.Message, _mdiClient.HWMClient.AppName);
                    }

                    // The ESI file and its include files are copied into the project's output
                    // folder under Resources\EtherCAT, using the file name stored on the node. A
                    // failed copy is reported but does not stop the rest of the refresh.
                    if (validESIFile && !deviceDataMissing)
                    {
                        _mdiView.GetProjectConfig(out var project, out var projectConfig);
                        
                        var projectService = ServiceProvider.Get<IProjectService>();
                        var projectContext = projectService.ProjectContext(new ProjectConfig(project, projectConfig));

                        var dataPath = Path.Combine(projectContext.ProjectConfigOutputDir.FullName, @"Resources\EtherCAT");
                        var errorMessage = string.Empty;

                        // if copy fails do not break loading
                        if (!CopyESIFile(ofd.FileName, dataPath, _hwNode.EtherCATConfig.ESIFilename, ref errorMessage))
                        {
                            MessageBox.Show((errorMessage + "\nSource: " + ofd.FileName + "\nDestination: " + Path.Combine(dataPath, _hwNode.EtherCATConfig.ESIFilename)), _mdiClient.HWMClient.AppName);
                        }

                        // Refreshes the data service from the newly loaded node data.
                        InitData(sender);

                        // Updates the tree node's error state and marks the project modified. The
                        // MDI view then adds the IO mapping node and refreshes its symbols.
                        _mdiClient.HWMClient.SetTreeNodeErrorState(project, projectConfig);
                        _mdiClient.HWMClient.SetProjectModified(project, true, true);

                        _mdiView.AddIOMappingNode();
                        _mdiView.RefreshSymbols(string.Empty);
                    }
                    else if (!deviceDataMissing)
                    {
                        // Reached only when the root element was not EtherCATInfo and no exception
                        // occurred.
                        MessageBox.Show(string.Format(FenvoDor.Properties.Resources.GenericEtherCATInvalidESIFile, ofd.FileName), _mdiClient.HWMClient.AppName);
                    }
                }
            };
        }

        #region public methods

        /// <summary>
        /// Tears down in reverse: stops the visibility observer, exits the communication service,
        /// and unhooks the configuration and node events. It also drops references and detaches the
        /// WPF page. After this, SetSetupMode and UpdateIos see null fields and do nothing.
        /// </summary>
        public void FormIsClosing()
        {
            if (_visibilityObserver != null)
            {
                _visibilityObserver.Stop();
                _visibilityObserver.VisibilityChanged -= OnVisibilityChanged;
                _visibilityObserver = null;
            }

            // Setting the field to null also turns later visibility callbacks and setup-mode calls
            // into no-ops.
            _commDataService?.Exit();
            _commDataService = null;

            if (_hwConfig != null)
            {
                _hwConfig.HardwareConfigChangedExternal -= HwConfigOnHardwareConfigChangedExternal;
            }
            _hwConfig = null;
            _mdiClient = null;
            _mdiView = null;
            _pdoMappingViewModel = null;
            _pdoMappingPageView = null;
            // _hwNode itself is kept, so its handler can still be removed here after the other
            // fields have been cleared.
            _hwNode.PropertyChanged -= OnPropertyChanged;
            elementHostPDO.Child = null;
        }

        /// <summary>
        /// Passes the setup mode on to the communication service unless the form has already been
        /// closed.
        /// </summary>
        public void SetSetupMode(bool setupMode)
        {
            if (_commDataService != null)
            {
                _commDataService.SetSetupMode(setupMode);
            }
        }

        /// <summary>
        /// Asks the PDO mapping view model to reload its PDO entries. Off the UI thread this blocks
        /// until the refresh has run there. After FormIsClosing it does nothing.
        /// </summary>
        public void UpdateIos()
        {
            if (_pdoMappingViewModel != null)
            {
                if (InvokeRequired)
                {
                    Invoke((Action)(() => { _pdoMappingViewModel.RefreshPdoEntries(); }));
                    return;
                }
                _pdoMappingViewModel.RefreshPdoEntries();
            }
        }
        #endregion public methods

        /// <summary>
        /// Disposes only what components holds, then lets the Form base class dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: elementHostPDO fills a borderless 1200 × 650 client area. Layout is
        /// suspended while the properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            elementHostPDO = new System.Windows.Forms.Integration.ElementHost();
            SuspendLayout();
            elementHostPDO.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHostPDO.Location = new System.Drawing.Point(0, 0);
            elementHostPDO.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            elementHostPDO.Name = "elementHostPDO";
            elementHostPDO.Size = new System.Drawing.Size(1200, 650);
            elementHostPDO.TabIndex = 0;
            elementHostPDO.Child = null;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1200, 650);
            Controls.Add(elementHostPDO);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            Name = "PDOMappingHost";
            Text = "ModularApplicationKitHost";
            ResumeLayout(false);
        }
    }
}
