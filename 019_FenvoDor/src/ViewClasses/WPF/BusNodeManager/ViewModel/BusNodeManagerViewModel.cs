/*
 * Keeps a single table of bus node records that holds both the projected nodes from the model and
 * the nodes found by a network scan, and keeps each record's duplicate, IP, main-controller and
 * remark flags in step with the whole table. The constructor loads the projected nodes, runs the
 * marking pass, sorts by GNN, gathers the local IP addresses and preselects the one whose subnet
 * holds the main controller. A scan runs through an action command; when the model reports that it
 * is complete, OnModelChanged rebuilds the table, adds the accepted scans, merges each scan that
 * matches a projected node, then re-marks and re-sorts. Grid edits, drag-and-drop and model change
 * notifications all end in MarkRecords, which recomputes every flag from the full table. The
 * focus, key and sort handlers restrict which rows each grid can move to and send rejected edits
 * back to their cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FenvoDor.ViewClasses.WPF.BusNodeManager.Model;
using FenvoDor.ViewClasses.WPF.BusNodeManager.View;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.BusNodeScanner;
using static Solnolia.Common.Hardware.ControllerType;
using Solnolia.Common.Jet32;
using Solnolia.Controls;
using Solnolia.Controls.WPF;
using static FenvoDor.ViewClasses.WPF.BusNodeManager.Model.ModelChanges;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
    /// <summary>
    /// The ViewModel of the Bus Node Manager
    /// </summary>
    public class BusNodeManagerViewModel : ViewModelBase, IBusNodeManagerViewModel, IValidateBusNodeItem
    {
        /// <summary>
        /// Filled once for the type from BusNodeControllers; AddScannedRecords accepts a scanned
        /// node only when its Id equals a PcomHardwareID in this array or when it is the main
        /// controller itself.
        /// </summary>
        private static readonly ControllerInfo[] _busNodeControllers = BusNodeControllers.ToArray();

        /// <summary>
        /// Set by OnLostFocus and read by RestoreLastFocus, so a rejected value can put the user
        /// back into the grid it came from.
        /// </summary>
        private DataGrid _dataGrid;
        private DataGridCell _dataGridCell;

        /// <summary>
        /// Column display index and row container index of the last cell that lost focus; both stay
        /// 0 until OnLostFocus records a cell.
        /// </summary>
        private int _lostFocusColumn;
        private int _lostFocusRow;
        private LocalIpAddressInfo _selectedLocalIpAddress;

        /// <summary>
        /// Client size in device-independent units; it starts at 1920 by 1080 in the constructor
        /// and NotifyResize recomputes it from pixels.
        /// </summary>
        private uint _heightClient;
        private uint _widthClient;

        /// <summary>
        /// Set at the end of each AddScannedRecords pass from whether any record in the table
        /// recommends an OS update.
        /// </summary>
        private bool _legacyBusNodesDetected;

        public BusNodeTable BusNodeTable
        {
            get { return _busNodeTable; }
        }

        public ObservableCollectionEx<LocalIpAddressInfo> LocalIpAddresses
        {
            get;
            set;
        }

        /// <summary>
        /// The one table the grids bind to; projected records, merged records and scan-only records
        /// sit side by side, so every marking pass walks all of them.
        /// </summary>
        private readonly BusNodeTable _busNodeTable;

        private IBusNodeManagerModel Model
        {
            get;
            set;
        }

        public uint TimeoutJetIpScan
        {
            get
            {
                return Model.TimeoutJetIpScan;
            }
            set
            {
                // Values below 1000 are raised to 1000, so setting 250 stores 1000 in the model;
                // the notification is raised even when the value was clamped.
                Model.TimeoutJetIpScan = value < 1000 ? 1000 : value;
                NotifyPropertyChanged("TimeoutJetIpScan");
            }
        }

        public string ProjectConfig
        {
            get
            {
                // Built from the model on each read and not cached, so no change notification is
                // raised for it in this class.
                Model.GetProjectConfig(out var projectName, out var configName);
                return string.Format(Properties.Resources.HeaderGnnConfiguration, projectName, configName);
            }
        }

        public LocalIpAddressInfo SelectedLocalIpAddress
        {
            get
            {
                return _selectedLocalIpAddress;
            }
            set
            {
                _selectedLocalIpAddress = value;
                NotifyPropertyChanged("SelectedLocalIpAddress");
            }
        }

        public uint HeightClient {
            get
            {
                return _heightClient;
            }
            set
            {
                _heightClient = value;
                NotifyPropertyChanged("HeightClient");
            }
        }

        public uint WidthClient
        {
            get
            {
                return _widthClient;
            }
            set
            {
                _widthClient = value;
                NotifyPropertyChanged("WidthClient");
            }
        }

        public bool LegacyBusNodesDetected
        {
            get
            {
                return _legacyBusNodesDetected;
            }
            private set
            {
                _legacyBusNodesDetected = value;
                NotifyPropertyChanged("LegacyBusNodesDetected");
            }
        }

        /// <summary>
        /// Table index of the last record that MarkMainController flagged as the projected main
        /// controller, or 0 if none; a NodeAdded notification for the main controller's IP uses it
        /// as the insertion point.
        /// </summary>
        private int _lastMainControllerIndex;
        /// <summary>
        /// Created by InitCommands and executed by DoScan, so the constructor has to create it
        /// before any scan can run.
        /// </summary>
        private ICommand _commandScanJetIp;

        /// <summary>
        /// Constructor of the ViewModel
        /// </summary>
        /// <param name="model">The model, this ViewModel is connected to.</param>
        public BusNodeManagerViewModel(IBusNodeManagerModel model)
        {
            // Assigned first because UpdateBusNodes, MarkRecords and GetPreferredIpAddressInfo all
            // read the model.
            Model = model;

            _busNodeTable = new BusNodeTable();
            // The table reports its own changes through the same handler that every record gets,
            // so both kinds of change go through OnBusNodeTableChanged.
            _busNodeTable.SubscribePropertyChanged(OnBusNodeTableChanged);

            // At construction the table holds only projected records; they are marked before the
            // sort, and the marking does not depend on row order apart from the stored
            // main-controller index.
            UpdateBusNodes();
            MarkRecords();
            _busNodeTable.Sort(u => u.GNN);

            LocalIpAddresses = new ObservableCollectionEx<LocalIpAddressInfo>();

            foreach (LocalIpAddressInfo localIpAddress in model.GetLocalIpAddressInfo())
            {
                LocalIpAddresses.Add(localIpAddress);
            }

            // The addresses are ordered by their text through IPAddressComparer, and this order
            // decides which entry is the fallback below.
            LocalIpAddresses.Sort(p => p.IpAddress.ToString(), new IPAddressComparer<string>(false));

            // Must come after the sort, because when no subnet matches the preferred address is
            // simply the first entry of the sorted list.
            SelectedLocalIpAddress = GetPreferredIpAddressInfo(LocalIpAddresses);

            WidthClient = 1920;
            HeightClient = 1080;
            // Runs last; until it has run, a DoScan call has no command to execute.
            InitCommands();
        }

        private LocalIpAddressInfo GetPreferredIpAddressInfo(IEnumerable<LocalIpAddressInfo> list)
        {
            LocalIpAddressInfo ipInfo = null;

            if (list.Any())
            {
                IPAddress ctrlIp = null;

                // TryParse fails for a null or malformed controller address, which leaves the
                // result null and goes straight to the fallback.
                if (IPAddress.TryParse(Model.MainControllerIpAddress, out ctrlIp))
                {
                    Func<LocalIpAddressInfo, bool> preferredIpFilter = (LocalIpAddressInfo ipInfo) =>
                    {
                        var vCtrl = LocalIpAddressInfo.IPv4ToUnit32(ctrlIp);
                        var vAddr = LocalIpAddressInfo.IPv4ToUnit32(ipInfo.IpAddress);
                        var vMask = LocalIpAddressInfo.IPv4ToUnit32(ipInfo.NetworkMask);

                        return (vCtrl & vMask) == (vAddr & vMask);
                    };

                    ipInfo = list.FirstOrDefault(preferredIpFilter);
                }

                // When nothing matched, the first entry of LocalIpAddresses is used.
                ipInfo = ipInfo ?? LocalIpAddresses[0];
            }

            return ipInfo;
        }

        /// <summary>
        /// Appends one record per bus node from the model and does not clear the table first, so
        /// callers start from an empty table; each record is given OnBusNodeTableChanged and this
        /// view model.
        /// </summary>
        private void UpdateBusNodes()
        {
            foreach (BusNode busNode in Model.GetBusNodes())
            {
                BusNodeTable.Add(new BusNodeRecord(busNode, OnBusNodeTableChanged, this));
            }
        }

        /// <summary>
        /// A scanned record and every later scanned record with the same GNN are flagged, and then
        /// every projected record that shares a GNN with a flagged record is flagged too. Example:
        /// projected P with GNN 3 and scanned S1 and S2 with GNN 3 gives S1 and S2 flagged by the
        /// pairwise pass and P by the second pass. A single scan with GNN 3 next to P leaves all
        /// three flags false.
        /// </summary>
        private void MarkDoubles(BusNodeTable busNodeTable)
        {
            // all doubles must be flaged as 'IsDouble == true'!!!
            foreach (BusNodeRecord busNodeRecord in busNodeTable)
            {
                // Flags remain on the records between passes, so they are cleared first; without
                // this, a conflict that was resolved would stay marked.
                busNodeRecord.IsDouble = false;
            }

            for (int masterPosition = 0; masterPosition < busNodeTable.Count; masterPosition++)
            {
                BusNodeRecord masterBusNode = busNodeTable[masterPosition];

                // A record already flagged as a later duplicate is skipped as master, because the
                // earlier master has already flagged every later record with that GNN.
                if (!masterBusNode.IsDouble && masterBusNode.IsScannedRecord)
                {
                    for (int detailPosition = masterPosition + 1; detailPosition < busNodeTable.Count; detailPosition++)
                    {
                        if (busNodeTable[detailPosition].IsScannedRecord)
                        {
                            // First projected GNN == 3
                            // Second projected GNN == 3
                            // Third scanned GNN == 3
                            if (!masterBusNode.IsDouble && busNodeTable[detailPosition].GNN == masterBusNode.GNN)
                            {
                                masterBusNode.IsDouble = true;
                            }

                            // Master GNN == 3
                            if (busNodeTable[detailPosition].GNN == masterBusNode.GNN)
                            {
                                busNodeTable[detailPosition].IsDouble = true;
                            }
                        }
                    }
                }
            }

            // Both loops walk snapshots of the table; the cost grows with the square of the record
            // count.
            foreach (BusNodeRecord scanningRecord in busNodeTable.ToList())
            {
                foreach (BusNodeRecord projectedRecord in busNodeTable.ToList())
                {
                    if (scanningRecord.IsDouble && projectedRecord.IsProjectedRecord &&
                        !projectedRecord.IsDouble && projectedRecord.GNN == scanningRecord.GNN)
                    {
                        projectedRecord.IsDouble = true;
                    }
                }
            }
        }

        private void MarkDoubleIpAdresses()
        {
            foreach (BusNodeRecord busNodeRecord in _busNodeTable)
            {
                busNodeRecord.IsDoubleIp = false;
            }

            var projectedRecords = _busNodeTable.Where(p => p.IsProjectedRecord).ToList();

            for (int masterPosition = 0; masterPosition < projectedRecords.Count; masterPosition++)
            {
                BusNodeRecord masterBusNode = projectedRecords[masterPosition];

                if (!masterBusNode.IsDoubleIp)
                {
                    for (int detailPosition = masterPosition + 1; detailPosition < projectedRecords.Count; detailPosition++)
                    {
                        if (!masterBusNode.IsDoubleIp && projectedRecords[detailPosition].IpProjected == masterBusNode.IpProjected)
                        {
                            masterBusNode.IsDoubleIp = true;
                        }

                        if (projectedRecords[detailPosition].IpProjected == masterBusNode.IpProjected)
                        {
                            projectedRecords[detailPosition].IsDoubleIp = true;
                        }
                    }
                }
            }
        }
        
        private void SetRemarks()
        {
            foreach (BusNodeRecord busNodeRow in _busNodeTable)
            {
                if (busNodeRow.IsDouble)
                {
                    busNodeRow.Remark = Remark.Incorrect;

                    // Any other row with the same GNN that isn't already Incorrect is set to
                    // Incorrect as well; rows the outer loop reaches later still get their own
                    // remark worked out.
                    foreach (BusNodeRecord foundRow in _busNodeTable)
                    {
                        if (foundRow.Remark != Remark.Incorrect && foundRow.GNN == busNodeRow.GNN)
                        {
                            foundRow.Remark = Remark.Incorrect;
                        }
                    }
                }
                else
                {
                    if (busNodeRow.TypeScanned == busNodeRow.TypeProjected)
                    {
                        if (busNodeRow.IpProjected == busNodeRow.IpScanned && !busNodeRow.IsDoubleIp)
                        {
                            busNodeRow.Remark = Remark.Checked;
                        }
                        else
                        {
                            busNodeRow.Remark = Remark.Exclamation;
                        }
                    }
                    else
                    {
                        busNodeRow.Remark = Remark.NoRemark;
                    }
                }
            }
        }

        /// <summary>
        /// Mark the double bus nodes.
        /// </summary>
        private void MarkRecords()
        {
            // The order matters: doubles come first, the main-controller flags next, then the
            // wrong and shared IP flags, and SetRemarks runs last because it reads IsDouble,
            // IsDoubleIp and both IP columns.
            MarkDoubles(_busNodeTable);

            MarkMainController();
            MarkWrongIpAddresses();
            MarkDoubleIpAdresses();

            SetRemarks();
        }

        /// <summary>
        /// Sets Flags for the Main Controller
        /// </summary>
        private void MarkMainController()
        {
            // Compatibility and same-type flags are set before the loop below, because
            // IsWrongMainControllerType reads both of them.
            MarkCompatibleControllers(Model.GetMainControllerId());

            MarkSameControllerType(Model.GetMainControllerId());

            foreach (BusNodeRecord busNode in _busNodeTable.Where(r => r.IsScannedRecord).ToList())
            {
                busNode.IsMainController = Model.MainControllerIpAddress == busNode.IpScanned;
                busNode.IsWrongMainControllerType = busNode.IsMainController && Model.MainControllerType != busNode.TypeScanned && !busNode.IsCompatible && !busNode.IsSameType;

                if (busNode.IsWrongMainControllerType)
                {
                    busNode.IsMainController = false;
                }

                // The loop below recomputes this flag for every record and also requires the
                // projected type to match, so its value there is the one that remains.
                busNode.IsProjectedMainController = Model.MainControllerIpAddress == busNode.IpProjected;
            }

            // The last matching record wins the index; if no record matches, the index stays 0.
            int index = 0;
            _lastMainControllerIndex = 0;
            foreach (BusNodeRecord record in _busNodeTable)
            {
                record.IsProjectedMainController = record.IpProjected == Model.MainControllerIpAddress && record.TypeProjected == Model.MainControllerType;
                if (record.IsProjectedMainController)
                {
                    _lastMainControllerIndex = index;
                }
                index++;
            }
        }

        /// <summary>
        /// Mark the Control of the same type as the main controller like CC200.
        /// </summary>
        private void MarkSameControllerType(int mainControllerId)
        {
            foreach (var selectedRow in _busNodeTable.Where(r => r.IsScannedRecord).ToList())
            {
                // Compares hardware ids, so only a controller with exactly the main controller's
                // id counts; the flag is assigned true or false on every pass.
                selectedRow.IsSameType = mainControllerId == selectedRow.ControllerId;
            }
        }

        /// <summary>
        /// Mark the controllers which are compatible to the main controller like CCC200 compatible to CC200.
        /// </summary>
        /// <param name="mainControllerId">The hardware Id of the main controller.</param>
        private void MarkCompatibleControllers(int mainControllerId)
        {
            foreach (var selectedRow in _busNodeTable.Where(r => r.IsScannedRecord).ToList())
            {
                // The model decides compatibility from the two hardware ids.
                if (Model.AreCompatibleControllers(mainControllerId, selectedRow.ControllerId))
                {
                    selectedRow.IsCompatible = true;
                }
            }
        }

        /// <summary>
        /// Merks all bus nodes with wrong ip addresses.
        /// </summary>
        private void MarkWrongIpAddresses()
        {
            foreach (var busNodeRecord in _busNodeTable)
            {
                MarkWrongIp(busNodeRecord);
            }
        }

        /// <summary>
        /// Marks one wrong ip address.
        /// </summary>
        private void MarkWrongIp(BusNodeRecord record)
        {
            record.IsWrongIp =
                !string.IsNullOrEmpty(record.IpProjected) &&
                !string.IsNullOrEmpty(record.IpScanned) &&
                record.IpProjected != record.IpScanned;
        }

        /// <summary>
        /// Transfer the scanned bus nodes into the record table as additional records.
        /// </summary>
        private void AddScannedRecords()
        {
            // Walks a snapshot of the model's scan results, and only scans that pass the checks
            // below become records.
            foreach (ScanInfo scanned in Model.ScannedBusNodes.ToList())
            {
                // The double negation is the same as asking whether any known controller has this
                // hardware id; an empty controller list makes every scan invalid here.
                bool isValidController = !_busNodeControllers.All(c => !(c.PcomHardwareID == scanned.Id));
                // Lets the main controller in even when its id is not in the known list, but only
                // when its type name, IP and GNN all equal the model's main controller values.
                bool isMainController =
                    scanned.NodeName == Model.MainControllerType &&
                    scanned.IpAddress == Model.MainControllerIpAddress &&
                    scanned.GNN == Model.MainControllerGNN;

                if (isValidController || isMainController)
                {
                    BusNodeRecord busNodeRecord = new BusNodeRecord(scanned, OnBusNodeTableChanged, this);

                    BusNodeTable.Add(busNodeRecord);
                }
            }

            // Recomputed over the whole table, so projected records count as well as the scans
            // just added.
            LegacyBusNodesDetected = _busNodeTable.Any(bn => bn.IsOsUpdateRecommended);
        }

        /// <summary>
        /// Sorts all Scanned Records into the projected ones
        /// </summary>
        private void SortInFittingRecords()
        {
            // Duplicates must be known first so that conflicting scans stay as separate rows
            // marked Incorrect instead of being merged.
            MarkDoubles(_busNodeTable);

            // Candidates are scan-only rows that are not duplicates; the list is fixed before any
            // row is removed.
            List<BusNodeRecord> scans = _busNodeTable.Where(f => !f.IsProjectedRecord && !f.IsDouble).ToList();
            foreach (var scanRecord in scans.ToList())
            {
                // The inner loop walks a snapshot, so removing the scan row during the loop does
                // not disturb the enumeration.
                foreach (var projectedRecord in _busNodeTable.ToList())
                {
                    if (scanRecord.GNN == projectedRecord.GNN && scanRecord.TypeScanned == projectedRecord.TypeProjected)
                    {
                        // Cross the recordset data 
                        projectedRecord.TypeScanned = scanRecord.TypeScanned;
                        projectedRecord.IpScanned = scanRecord.IpScanned;
                        projectedRecord.ScannedGNN = scanRecord.ScannedGNN;
                        projectedRecord.IsOsUpdateRecommended = scanRecord.IsOsUpdateRecommended;
                        projectedRecord.Participant = scanRecord.Participant;

                        _busNodeTable.Remove(scanRecord);
                    }
                }
            }
        }

        /// <summary>
        /// Validator used for records: GNN and IpProjected are checked by the model, and any other
        /// property always passes. It returns false only when one of those two checks fails.
        /// </summary>
        public bool Validate(object value, string property)
        {
            switch (property)
            {
                case "GNN":
                    // Convert.ToInt32 turns null into 0 and throws a FormatException for text that
                    // is not a number; nothing here catches it.
                    int gnn = Convert.ToInt32(value);
                    if (Model.CheckGNN(gnn, -1))
                    {
                        return true;
                    }
                    break;
                case "IpProjected":
                    if (Model.CheckIp(value as string))
                    {
                        return true;
                    }
                    break;
                default:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Only GNN and IpProjected have a message; after the user dismisses it, focus goes back to
        /// the grid cell recorded by OnLostFocus.
        /// </summary>
        public void OnInvalidValue(string property)
        {
            switch (property)
            {
                case "GNN":
                    MessageBox.Show(Properties.Resources.BusNodeManagerInvalidGnn, Model.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);
                    RestoreLastFocus();
                    break;
                case "IpProjected":
                    MessageBox.Show(Properties.Resources.BusNodeManagerInvalidIp, Model.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);
                    RestoreLastFocus();
                    break;
            }
        }

        /// <summary>
        /// Subscribe to hardware database changes, even if the change was not made by this module.
        /// </summary>
        /// <param name="control">Here we use the main window handle, and a view calls "this.Handle".</param>
        public void SubscribeChanges(UserControl control, DelegateOnModelChanged delegateOnModelChanged)
        {
            // Forwards the view and the callback to the model, which reports later changes through
            // the callback.
            Model.SubscribeChanges(control, delegateOnModelChanged);

        }

        /// <summary>
        /// Applies a model notification to the table: a completed scan rebuilds it, and a node data
        /// change updates, adds or removes a single record.
        /// </summary>
        public void OnModelChanged(ModelChanges modelChange, object parameter)
        {
            // Locks on this instance, and only these notifications take the lock, so two
            // notifications cannot rebuild or edit the table at the same time.
            lock (this)
            {
                switch (modelChange)
                {
                    case ScanJetIpComplete:
                        {
                            // The full rebuild runs in a fixed order: clear, add projected, add
                            // scans, merge matching scans, mark, then sort by GNN. Merging comes
                            // before marking because it removes rows.
                            _busNodeTable.Clear();
                            UpdateBusNodes();
                            AddScannedRecords();
                            SortInFittingRecords();
                            MarkRecords();
                            _busNodeTable.Sort(r => r.GNN);
                        }
                        break;

                    case NodeDataChanged:
                        {
                            if (parameter is BusNodeDataChange nodeChange)
                            {
                                // Looks the record up by its node UID; every change except
                                // NodeAdded does nothing when no record exists.
                                var busNodeRecord = _busNodeTable.FindRecord(nodeChange.NodeUID);

                                switch (nodeChange.What)
                                {
                                    case "GNN":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            // A value that Convert cannot turn into a number sets
                                            // GNN to -1; a valid number is applied only to
                                            // projected records, through GNNUnvalidated.
                                            int value = Convert.ToInt32(nodeChange.Value);

                                            if (busNodeRecord.IsProjectedRecord)
                                            {
                                                busNodeRecord.GNNUnvalidated = value;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            busNodeRecord.GNN = -1;
                                        }
                                        break;
                                    case "IpAddress":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            busNodeRecord.IpProjectedUnvalidated = (string)nodeChange.Value;
                                        }
                                        catch
                                        {
                                            busNodeRecord.IpProjectedUnvalidated = "0.0.0.0";
                                        }
                                        // For the projected main controller, scan data is linked
                                        // again from a scan that matches its projected type, IP
                                        // and GNN, and the whole table is re-marked afterwards.
                                        if (busNodeRecord.IsProjectedMainController)
                                        {
                                            ScanInfo scanner = Model.ScannedBusNodes.FirstOrDefault(ms => ms.NodeName == busNodeRecord.TypeProjected && ms.IpAddress == busNodeRecord.IpProjected && ms.GNN == busNodeRecord.GNN);

                                            if (scanner is not null)
                                            {
                                                busNodeRecord.TypeScanned = scanner.NodeName;
                                                busNodeRecord.IpScanned = scanner.IpAddress;
                                            }
                                        }
                                        MarkRecords();
                                        break;
                                    case "EthernetType":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        // The type and name changes below only copy the value
                                        // across and do not re-mark the table; a value that is not
                                        // a string becomes null through the as cast.
                                        busNodeRecord.TypeProjected = nodeChange.Value as string;
                                        break;
                                    case "AxisName":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        busNodeRecord.NameProjected = nodeChange.Value as string;
                                        break;
                                    case "AxisType":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        busNodeRecord.AxisTypeProjected = nodeChange.Value as string;
                                        break;
                                    case "NodeDeleted":
                                        if (busNodeRecord is null)
                                        {
                                            break;
                                        }
                                        // The record is removed without a marking pass, so its
                                        // flags remain on the other rows until the next
                                        // MarkRecords.
                                        _busNodeTable.Remove(busNodeRecord);
                                        break;

                                    // A new node is added only when the table has no record for it
                                    // yet, and it is ignored when the model cannot find it.
                                    case "NodeAdded":
                                        if (busNodeRecord is null)
                                        {
                                            BusNode busNode = Model.FindBusNode(nodeChange.NodeUID);
                                            if (busNode is not null)
                                            {
                                                if (busNode.IpAddress == Model.MainControllerIpAddress && _lastMainControllerIndex < _busNodeTable.Count())
                                                {
                                                    // A node at the main controller's IP goes one row
                                                    // before the last recorded main-controller position,
                                                    // but never below row 0. Example: an index of 4 in a
                                                    // table of 10 inserts at 3, and an index of 0
                                                    // inserts at 0; every other node is appended.
                                                    int index = _lastMainControllerIndex;
                                                    if (index > 0)
                                                    {
                                                        index--;
                                                    }
                                                    busNodeRecord = new BusNodeRecord(busNode, OnBusNodeTableChanged, this);
                                                    _busNodeTable.Insert(index, busNodeRecord);
                                                }
                                                else
                                                {
                                                    busNodeRecord = new BusNodeRecord(busNode, OnBusNodeTableChanged, this);
                                                    _busNodeTable.Add(busNodeRecord);
                                                }
                                                // When both the IP and the type match the main
                                                // controller, scan data is linked from a scan with
                                                // the same type and IP; unlike the IpAddress case,
                                                // the GNN is not compared.
                                                if (busNode.IpAddress == Model.MainControllerIpAddress && busNode.Type == Model.MainControllerType && busNodeRecord is not null)
                                                {
                                                    ScanInfo scanner = Model.ScannedBusNodes.FirstOrDefault(ms => ms.NodeName == busNodeRecord.TypeProjected && ms.IpAddress == busNodeRecord.IpProjected);

                                                    if (scanner is not null)
                                                    {
                                                        busNodeRecord.TypeScanned = scanner.NodeName;
                                                        busNodeRecord.IpScanned = scanner.IpAddress;
                                                    }
                                                }
                                                MarkRecords();
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a pixel size into device-independent units at 96 per inch using the screen's
        /// DPI. Example: 2880 pixels at 144 DPI gives 2880 * 96 / 144 = 1920. The uint cast drops
        /// any fraction.
        /// </summary>
        public void NotifyResize(int width, int height)
        {
            double dpiX;
            double dpiY;
            // A device context for the screen is read and disposed right after the two DPI values
            // are taken.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = g.DpiX;
                dpiY = g.DpiY;
            }

            WidthClient = (uint)(width * 96 / dpiX);
            HeightClient = (uint)(height * 96 / dpiY);
        }

        /// <summary>
        /// Puts the editor back into the remembered column, on the row above the recorded one (or
        /// row 0), walking upward to the first row that has a generated, visible container.
        /// Example: a recorded row of 3 tries rows 2, 1 and 0 in turn. The pending edit is
        /// cancelled before the cell is focused and editing restarts.
        /// </summary>
        private void RestoreLastFocus()
        {
            if (!(_dataGrid is null))
            {
                int rowIndex = _lostFocusRow > 0 ? _lostFocusRow - 1 : 0;
                for (int row = rowIndex; row >= 0; row--)
                {
                    var dataGridRow = _dataGrid.ItemContainerGenerator.ContainerFromIndex(row) as DataGridRow;
                    if (!(dataGridRow is null) && dataGridRow.Visibility == Visibility.Visible)
                    {
                        DataGridCell cell = VisualTreeHelpers.GetCell(_dataGrid, row, _lostFocusColumn);

                        if (cell is null)
                        {
                            // If the cell cannot be found on the first usable row, the search
                            // stops instead of trying the rows above.
                            break;
                        }

                        _dataGrid.CancelEdit();
                        cell.Focus();
                        _dataGrid.BeginEdit();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Notify the Model about a changed IP address of a BusNodeRecord in the BusNodesTable, so we can take over the Bus Node OS setup.
        /// </summary>
        /// <param name="sender">the BusNodeRecord we listen to</param>
        /// <param name="args">The changed property</param>
        public void OnBusNodeTableChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only record changes are handled; events whose sender is not a BusNodeRecord are
            // ignored.
            if (sender is not BusNodeRecord busNodeRecord)
            {
                return;
            }

            switch (args.PropertyName)
            {
                case "IpProjected":
                    {
                        // The model is written only when its stored IP differs from the record, so
                        // a change that came from the model is not written back to it; the table
                        // is re-marked either way.
                        BusNode busNode = Model.FindBusNode(busNodeRecord.ID);
                        if (busNode is not null && busNode.IpAddress != busNodeRecord.IpProjected)
                        {
                            Model.SetHardwareNodeData(busNodeRecord.ID, "IpProjected", busNodeRecord.IpProjected);
                        }
                        MarkRecords();
                        return;
                    }
                case "GNN":
                    {
                        BusNode busNode = Model.FindBusNode(busNodeRecord.ID);
                        if (busNode is not null && busNode.GNN != busNodeRecord.GNN)
                        {
                            Model.SetHardwareNodeData(busNodeRecord.ID, "GNN", busNodeRecord.GNN);
                        }
                        // A ScannedGNN of -1 means that no scan is attached to the record. If the
                        // attached scan's GNN no longer equals the new GNN, the scan data is split
                        // off into a new row copied from this one, and the projected row is
                        // detached. Example: a record linked to scan GNN 4 whose GNN is changed to
                        // 6 gives a new scan row, and the original gets ScannedGNN -1 with empty
                        // scanned type and IP.
                        if (busNodeRecord.ScannedGNN != -1)
                        {
                            if (busNodeRecord.ScannedGNN != busNodeRecord.GNN)
                            {
                                BusNodeRecord existingScannedBusNodeRecord = new BusNodeRecord(busNodeRecord, OnBusNodeTableChanged, this);

                                _busNodeTable.Add(existingScannedBusNodeRecord);

                                busNodeRecord.ScannedGNN = -1;
                                busNodeRecord.TypeScanned = "";
                                busNodeRecord.IpScanned = "";
                            }
                        }
                        else
                        {
                            // With no scan attached, the record takes over a free, non-duplicate
                            // scan row whose scanned GNN equals the new GNN and whose type
                            // matches; that row is then removed. Example: changing GNN to 7 while
                            // a scan row with GNN 7 and the same type exists merges the two.
                            BusNodeRecord scannedRecord = _busNodeTable.FirstOrDefault(f => f.ScannedGNN == busNodeRecord.GNN && f.TypeScanned == busNodeRecord.TypeProjected && !f.IsProjectedRecord && !f.IsDouble);

                            if (scannedRecord is not null)
                            {
                                busNodeRecord.ScannedGNN = scannedRecord.ScannedGNN;
                                busNodeRecord.TypeScanned = scannedRecord.TypeScanned;
                                busNodeRecord.IpScanned = scannedRecord.IpScanned;
                                busNodeRecord.IsOsUpdateRecommended = scannedRecord.IsOsUpdateRecommended;
                                busNodeRecord.Participant = scannedRecord.Participant;


                                _busNodeTable.Remove(scannedRecord);
                            }
                        }
                        MarkRecords();
                        return;
                    }
            }
        }

        /// <summary>
        /// Handler for sorting the IP address in the table, don't forget to unregister this handler!
        /// </summary>
        public void OnSortingBusNodeGrid(object sender, DataGridSortingEventArgs dataGridSortingEventArgs)
        {
            // Check if IPAddress was clicked
            switch (dataGridSortingEventArgs.Column.SortMemberPath)
            {
                // Only the two IP columns get custom sorting; any other column falls through to
                // the grid's built-in sorting.
                case "IpProjected":
                case "IpScanned":
                    DataGridTextColumn column = (dataGridSortingEventArgs.Column as DataGridTextColumn);
                    if (column != null)
                    {
                        // Get datagrid
                        DataGrid dataGrid = (DataGrid)sender;

                        // The built-in sort is cancelled and the direction toggled, so a first
                        // click on a column without a direction gives Ascending and the next click
                        // Descending; the view then orders rows through IPAddressComparer for that
                        // column and direction.
                        if (dataGrid != null)
                        {
                            // Cancel built-in sorting
                            dataGridSortingEventArgs.Handled = true;

                            // Set new sorting direction
                            column.SortDirection = column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;

                            // Add custom sorting by registering a custom comparer                    
                            ((ListCollectionView)CollectionViewSource.GetDefaultView(dataGrid.ItemsSource)).CustomSort = new IPAddressComparer(column.SortDirection.Value, dataGridSortingEventArgs.Column.SortMemberPath);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Records where editing happened so RestoreLastFocus can return to it. The grid field is
        /// assigned before the check, so a sender that is not a grid clears it. Events from outside
        /// a row are ignored.
        /// </summary>
        public virtual void OnLostFocus(object sender, RoutedEventArgs e)
        {
            _dataGrid = sender as DataGrid;
            if (_dataGrid is null)
            {
                return;
            }

            DataGridRow dataGridRow = VisualTreeHelpers.FindAncestor<DataGridRow>(e.OriginalSource as UIElement);
            if (dataGridRow is null)
            {
                return;
            }

            _dataGridCell = e.OriginalSource as DataGridCell;
            if (_dataGridCell != null)
            {
                _lostFocusColumn = _dataGridCell.Column.DisplayIndex;
                _lostFocusRow = _dataGrid.ItemContainerGenerator.IndexFromContainer(dataGridRow);
            }
            else
            {
                // When the source is the editing TextBox, the position is taken from the grid's
                // current cell.
                if (e.OriginalSource is TextBox)
                {
                    TextBox currentTextBox = e.OriginalSource as TextBox;
                    _lostFocusColumn = _dataGrid.CurrentCell.Column.DisplayIndex;
                    _lostFocusRow = _dataGrid.ItemContainerGenerator.IndexFromContainer(dataGridRow);

                    BusNodeRecord record = _dataGrid.CurrentItem as BusNodeRecord;
                    if (record != null)
                    {
                        // Typed text is pushed straight into the record, but only for the
                        // IpProjected and GNNString columns.
                        if (Equals(_dataGrid.CurrentCell.Column.SortMemberPath, "IpProjected"))
                        {
                            record.IpProjected = currentTextBox.Text;
                        }
                        else if (Equals(_dataGrid.CurrentCell.Column.SortMemberPath, "GNNString"))
                        {
                            record.GNNString = currentTextBox.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Up and Down skip over rows that are not projected records, so this grid only lands on
        /// editable rows. Example: with rows P0, S1 and P2, Down from P0 passes S1 and stops on P2.
        /// At either end the loop stops where it is.
        /// </summary>
        public void BusNodeGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;

            if (!(dataGrid is null))
            {
                if (e.Key == Key.Down || e.Key == Key.Up)
                {
                    ICollectionView view = CollectionViewSource.GetDefaultView(dataGrid.Items);
                    view.MoveCurrentTo(dataGrid.CurrentItem);

                    // Each pass moves one row and stops on a non-record item or a projected
                    // record; if it reaches the edge first, the current item is whatever row is at
                    // that edge.
                    for (; ; )
                    {
                        if (e.Key == Key.Down)
                        {
                            if (view.CurrentPosition >= dataGrid.Items.Count - 1)
                            {
                                break;
                            }
                            view.MoveCurrentToNext();
                        }
                        if (e.Key == Key.Up)
                        {
                            if (view.CurrentPosition <= 0)
                            {
                                break;
                            }
                            view.MoveCurrentToPrevious();
                        }

                        if (!(view.CurrentItem is BusNodeRecord))
                            break;

                        // only allowed on projected records
                        if ((view.CurrentItem as BusNodeRecord).IsProjectedRecord)
                            break;
                    }

                    // sync datagrid.SelecteditemProperty with Collectionviews current item
                    dataGrid.SelectedIndex = view.CurrentPosition;
                    if (dataGrid.CurrentCell.Column != null && view.CurrentItem != null)
                        dataGrid.CurrentCell = new DataGridCellInfo(view.CurrentItem, dataGrid.CurrentCell.Column);
                    // Marking the key as handled stops the grid's own row movement, which would
                    // otherwise move the selection a second time.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The same row walk as BusNodeGridPreviewKeyDown, with the test reversed: this grid stops
        /// only on records that are not projected.
        /// </summary>
        public void ScannedNodesGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;

            if (!(dataGrid is null))
            {
                if (e.Key == Key.Down || e.Key == Key.Up)
                {
                    ICollectionView view = CollectionViewSource.GetDefaultView(dataGrid.Items);
                    view.MoveCurrentTo(dataGrid.CurrentItem);

                    for (; ; )
                    {
                        if (e.Key == Key.Down)
                        {
                            if (view.CurrentPosition >= dataGrid.Items.Count - 1)
                            {
                                break;
                            }
                            view.MoveCurrentToNext();
                        }
                        if (e.Key == Key.Up)
                        {
                            if (view.CurrentPosition <= 0)
                            {
                                break;
                            }
                            view.MoveCurrentToPrevious();
                        }
                        // Items that are not records end the walk at once, just as in the
                        // projected grid.
                        if (!(view.CurrentItem is BusNodeRecord))
                            break;

                        // only allowed on scanned records which are not projected
                        if (!(view.CurrentItem as BusNodeRecord).IsProjectedRecord)
                            break;
                    }

                    // sync datagrid.SelecteditemProperty with Collectionviews current item
                    dataGrid.SelectedIndex = view.CurrentPosition;
                    if (dataGrid.CurrentCell.Column != null && view.CurrentItem != null)
                        dataGrid.CurrentCell = new DataGridCellInfo(view.CurrentItem, dataGrid.CurrentCell.Column);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Starts dragging a scan row onto a projected row. Only rows coming from a DataGrid are
        /// dragged, and nothing happens for a null record.
        /// </summary>
        public void DoDragDrop(DependencyObject dependencyObject, BusNodeRecord record)
        {
            if (!(dependencyObject is DataGrid))
            {
                return;
            }

            if (record is null)
            {
                return;
            }

            // A row that already has both a projected and a scanned IP is treated as matched and
            // cannot be dragged.
            if (!string.IsNullOrEmpty(record.IpProjected) && !string.IsNullOrEmpty(record.IpScanned))
            {
                return;
            }

            // Scans that are compatible with or of the same id as the main controller cannot be
            // dragged; the user gets a message instead.
            if (record.IsCompatible || record.IsSameType)
            {
                MessageBox.Show(Properties.Resources.ChangingMainControllerNotAllowed, Model.AppName, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // The AllowDrop flags are set through BeginInvoke without waiting, so only rows whose
            // projected type equals the dragged scanned type accept the drop.
            new Action<string>(typeScanned =>
                {
                    foreach (BusNodeRecord busNodeRecord in _busNodeTable)
                    {
                        busNodeRecord.AllowDrop = !string.IsNullOrEmpty(busNodeRecord.TypeProjected) && busNodeRecord.TypeProjected == typeScanned;
                    }
                }).BeginInvoke(record.TypeScanned, null, null);

            // The format name "busNodeRecord" must match the one that OnDropGrid reads.
            DataObject data = new DataObject("busNodeRecord", record);
            DragDrop.DoDragDrop(dependencyObject, data, DragDropEffects.Move);
        }

        /// <summary>
        /// Blocks the drop unless the sender is the BusNodeManager view; otherwise the effects are
        /// left as they came in.
        /// </summary>
        public void OnDragEnter(object sender, DragEventArgs e)
        {
            if (!(sender is View.BusNodeManager))
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Applies a dropped scan row to the projected row under the pointer, after the user
        /// confirms.
        /// </summary>
        public void OnDropGrid(object sender, DragEventArgs e)
        {
            // the drag target IS the cell that is dragged on
            DataGridRow dataGridRow = VisualTreeHelpers.FindAncestor<DataGridRow>(e.OriginalSource as UIElement);

            if (!(dataGridRow is null))
            {
                // current row don't have to be selected
                BusNodeRecord targetRecord = dataGridRow.DataContext as BusNodeRecord;

                if (e.Data.GetDataPresent("busNodeRecord") && !(targetRecord is null))
                {
                    BusNodeRecord sourceRecord = e.Data.GetData("busNodeRecord") as BusNodeRecord;
                    if (!(sourceRecord is null))
                    {
                        // The message shows the dragged GNN, the target GNN and the target's
                        // projected IP.
                        var message = string.Format(Properties.Resources.UseDraggedNode, sourceRecord.GNN, targetRecord.GNN, targetRecord.IpProjected);
                        if (MessageBoxResult.Yes != MessageBox.Show(message, Model.AppName, MessageBoxButton.YesNo, MessageBoxImage.Question))
                        {
                            return;
                        }

                        // The target gets the scan's GNN, type and IP, and the table is re-marked
                        // while the dragged row is still in it; only after that is the dragged row
                        // removed.
                        targetRecord.GNN = sourceRecord.GNN;
                        targetRecord.TypeProjected = sourceRecord.TypeScanned;
                        targetRecord.TypeScanned = sourceRecord.TypeScanned;
                        targetRecord.IpScanned = sourceRecord.IpScanned;
                        MarkRecords();

                        _busNodeTable.Remove(sourceRecord);
                    }
                }
            }

            // Reached on every path except a declined confirmation, so the drop is always reported
            // as handled with no effect to the source.
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Calls the Jet capability, assigning the ipProjected.
        /// </summary>
        /// <param name="targetGnn">The GNN of the Target Bus Node</param>
        /// <param name="ipProjected">The projected Ip address.</param>
        public void WriteIp(int targetGnn, string ipProjected)
        {
            // Writes through the model using the currently selected local address, as it is at the
            // moment of the call.
            Model.WriteIp(SelectedLocalIpAddress, targetGnn, ipProjected);
        }

        /// <summary>
        /// Builds the scan command. A message appears only when the model reports a successful scan
        /// that found no nodes; a failed scan shows nothing here.
        /// </summary>
        private void InitCommands()
        {
            Action<object> commandAction = delegate (object data)
            {
                if (Model.ScanJetIp(data) && !Model.ScannedBusNodes.Any())
                {
                    MessageBox.Show(Properties.Resources.NoBusNodesFound, Properties.Resources.GNNConfiguration, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            };

            _commandScanJetIp = new ActionCommand(commandAction);
        }

        /// <summary>
        /// Performs a Jet32 IP scan using the chose LocalIpAddress.
        /// </summary>
        public void DoScan()
        {
            DoScan(SelectedLocalIpAddress);
        }

        /// <summary>
        /// Performs a Jet32 IP scan using the chose LocalIpAddress.
        /// </summary>
        /// <param name="ipAddressInfo">The local IP address info instance to scan for.</param>
        /// <returns>True if the scan was succesfull, the scanned ip addresses could be accessed via the model's scanned bus nodes.</returns>
        internal bool DoScan(LocalIpAddressInfo ipAddressInfo)
        {
            // Scanning runs synchronously inside Execute, so the wait cursor shows for the whole
            // scan and is reset once it returns.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            _commandScanJetIp.Execute(ipAddressInfo.IpAddress);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // The result comes from the model's scan list and not from the command, so scan nodes
            // left over from an earlier scan would also give true.
            return Model.ScannedBusNodes.Any();
        }

        /// <summary>
        /// Transmit the ip addresses in the node table to the target controllers.
        /// </summary>
        internal void TransmitIpAddresses(Action<Message> messageHandler)
        {
            // Only projected records are written, from a snapshot of the table; each write has its
            // own try block, so one failure is reported and the rest are still attempted.
            foreach (BusNodeRecord record in _busNodeTable.ToList().Where(r => r.IsProjectedRecord).ToList())
            {
                // The success message is sent only after WriteIp returns without an exception.
                try
                {
                    WriteIp(record.GNN, record.IpProjected);
                    messageHandler(new Message(MessageType.Info, string.Format(Properties.Resources.InfoIpAddressAssigned, record.IpProjected, record.GNN)));
                }
                catch (Exception ex)
                {
                    messageHandler(new Message(MessageType.Error, ex.Message));
                }
            }
        }

        /// <summary>
        /// Download the configured resource files to configured target bus nodes.
        /// </summary>
        /// <param name="messageHandler">An action to inform the user of errors or success.</param>
        internal void DownloadConfigFiles(Action<IBusNode, Message> messageHandler)
        {
            // The model does the download and reports each node's outcome through the handler.
            Model.DownloadConfigFiles(messageHandler);
        }

        /// <summary>
        /// Passes the model's answer through unchanged.
        /// </summary>
        internal bool IsStxProgramRunning()
        {
            return Model.IsStxProgramRunning();
        }
    }
}
