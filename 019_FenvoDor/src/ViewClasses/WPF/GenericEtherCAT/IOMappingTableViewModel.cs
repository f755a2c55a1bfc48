/*
 * Builds the I/O mapping table for one EtherCAT hardware node. It reads the project's PDO CSV file
 * into a record list, gathers global program variables that are bound to PDO entries, and turns
 * each RxPdo and TxPdo entry of the node into an ObservablePDOEntry row. Each row gets the
 * matching variable names, a type name, and an address taken from a matching CSV record, or from
 * the entry's own index when no record matches. Changing a row's Active flag writes the change
 * back to the node's EtherCAT config and marks the project modified. ReadPdoList must run before
 * CreatePdoEntries, because rows look up their addresses in the list it fills; RefreshSymbols
 * repeats both and then notifies the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using LumenWorks.Framework.IO.Csv;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT {
    public class IOMappingTableViewModel : INotifyPropertyChanged {
        /// <summary>
        /// When the parent node differs from _hwNode, lookup keys and CSV searches use both user
        /// names (multi-node mode); otherwise they use one name.
        /// </summary>
        private readonly HardwareNode _hwParentNode;
        private readonly HardwareNode _hwNode;
        private readonly ActionCommand _setProjectModifiedCommand;
        private readonly string _strPdoFile;
        /// <summary>
        /// Filled by ReadPdoList and searched by CreatePdoEntries for address overrides; it is
        /// cleared on every read.
        /// </summary>
        private readonly PdoEntryList _pdoEntryList = new PdoEntryList();
        /// <summary>
        /// CreatePdoEntries assigns a new list on each call, and this setter raises no change
        /// notice, so RefreshSymbols raises it explicitly.
        /// </summary>
        public ObservableImmutableList<ObservablePDOEntry> IOMappings { get; set; }

        public string HeaderSTXVariable { get { return Properties.Resources.HeaderSTXVariable; } }
        public string HeaderSTXType { get { return Properties.Resources.HeaderSTXType; } }
        public string HeaderPDOName { get { return Properties.Resources.HeaderPDOName; } }
        public string HeaderPDOIndex { get { return Properties.Resources.HeaderPDOIndex; } }
        public string HeaderPDOEntry { get { return Properties.Resources.HeaderPDOEntry; } }
        public string HeaderDataType { get { return Properties.Resources.HeaderDataType; } }
        public string HeaderAddress { get { return Properties.Resources.HeaderAddress; } }

        public IOMappingTableViewModel(string strPrjName, string strConfigName, HardwareNode hwParentNode, HardwareNode hwNode, ActionCommand setProjectModifiedCommand) {
            _hwParentNode = hwParentNode;
            _hwNode = hwNode;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            var prjContext = Solnolia.Common.Services.ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(strPrjName, strConfigName));
            // Example: an output directory "out" and project name "Motor" give "out/Motor.pdo";
            // ChangeExtension also replaces any dot suffix already in the project name.
            _strPdoFile = Path.ChangeExtension(Path.Combine(prjContext.ProjectConfigOutputDir.FullName, prjContext.ProjectName), ".pdo");
            // The record list must be filled before the rows are built, since each row searches it
            // for its address.
            ReadPdoList(_strPdoFile);
            CreatePdoEntries();
        }

        public void ReadPdoList(string strPdoFile) {
            // Clearing first means a missing or unreadable file leaves an empty list rather than
            // records from an earlier read.
            _pdoEntryList.PdoList.Clear();

            // With no file there are no records, so every row keeps the address built from its
            // hardware entry.
            if (File.Exists((strPdoFile))) {
                // Any exception, such as a non-numeric value in an integer column, is caught and
                // ignored; records added before it stay in the list and the remaining lines are
                // dropped.
                try {
                    // The true argument treats the first CSV line as the header row, so records
                    // start with the second line.
                    using (CsvReader csvRead = new CsvReader(new StreamReader(strPdoFile), true)) {
                        int fieldCount = csvRead.FieldCount;
                        string[] headers = csvRead.GetFieldHeaders();
                        var headerCorrect =
                            headers.Length == 13
                            &&
                            fieldCount == 13
                            &&
                            headers[0] == "Protocol"
                            && headers[1] == "IOType"
                            && headers[2] == "Node"
                            && headers[3] == "Device"
                            && headers[4] == "PDO"
                            && headers[5] == "Entry"
                            && headers[6] == "BusID"
                            && headers[7] == "DeviceID"
                            && headers[8] == "BitLen"
                            && headers[9] == "BitOffset"
                            && headers[10] == "DataType"
                            && headers[11] == "ObjIndex"
                            && headers[12] == "SubIdx"
                            ;

                        // Columns are read by position: 0 to 5 are text, 6 to 9 are integers, 10
                        // is the data type, and 11 and 12 are the object index and subindex.
                        while (csvRead.ReadNextRecord()) {
                            PdoEntryEniEngine pdoEntry = new PdoEntryEniEngine {
                                Protocol = csvRead[0],
                                IOType = csvRead[1],
                                Node = csvRead[2],
                                Device = csvRead[3],
                                PDO = csvRead[4],
                                Entry = csvRead[5],
                                BusID = Convert.ToInt32(csvRead[6]),
                                DeviceID = Convert.ToInt32(csvRead[7]),
                                BitLen = Convert.ToInt32(csvRead[8]),
                                BitOffset = Convert.ToInt32(csvRead[9]),
                                DataType = csvRead[10],
                                ObjIndex = Convert.ToInt32(csvRead[11]),
                                SubIndex = Convert.ToInt32(csvRead[12])
                            };

                            _pdoEntryList.PdoList.Add(pdoEntry);
                        }
                    }
                } catch (Exception) {
                }
            }
        }

        public void CreatePdoEntries() {
            // A fresh list on each call means a rebuild never keeps rows from an earlier call.
            IOMappings = new ObservableImmutableList<ObservablePDOEntry>();
            Dictionary<string, string> dictPdoVars = new Dictionary<string, string>();

            bool bMultiNodeConfig = !(_hwParentNode == _hwNode);

            // Symbols are scanned only when the node has at least one PDO; otherwise the
            // dictionary stays empty.
            if (_hwNode.EtherCATConfig.RxPdo.Count > 0 || _hwNode.EtherCATConfig.TxPdo.Count > 0) {
                // The symbol service's SyncObject is held for the whole enumeration of
                // CurrentSymbols.
                lock (Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.ISymbolService>().SyncObject) {
                    foreach (Symbol current in Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.ISymbolService>().CurrentSymbols) {
                        if (current.IsPlatforms()) {
                            continue;
                        }

                        // Only global variables that pass IsIntellisense and have a nonzero
                        // PDOProtocol go into the dictionary.
                        if (current.IsVar() && current.IsGlobal() && current.IsIntellisense() && current.PDOProtocol != 0) {
                            // Example: node "Drive1", device "Axis", PDO "RxPdo1", entry "Ctrl"
                            // give "Drive1.Axis.RxPdo1.Ctrl" in multi-node mode and
                            // "Drive1.RxPdo1.Ctrl" otherwise; keys are stored in lowercase, so
                            // matching ignores case.
                            var name = bMultiNodeConfig ? $"{current.PDONode}.{current.PDODevice}.{current.PDOPDO}.{current.PDOEntry}"
                                                                          : $"{current.PDONode}.{current.PDOPDO}.{current.PDOEntry}";
                            string value;
                            // When several variables share a key, their names are joined;
                            // variables "a" then "b" give "a | b".
                            if (dictPdoVars.TryGetValue(name.ToLower(), out value)) {
                                value = value + " | " + current.GetName();
                                dictPdoVars.Remove(name.ToLower());
                                dictPdoVars.Add(name.ToLower(), value);
                            } else {
                                dictPdoVars.Add(name.ToLower(), current.GetName());
                            }
                        }
                    }
                }
            }

            foreach (IEtherCATPDO item in _hwNode.EtherCATConfig.RxPdo) {
                foreach (IEtherCATPDOEntry pdoEntry in item.PDOEntries) {
                    // The key is built from the hardware names in the same layout as the symbol
                    // keys and lowercased to match them; with no match, STXVariable stays null.
                    string strEntry = bMultiNodeConfig ? _hwParentNode.UserName + "." + _hwNode.UserName + "." + item.Name + "." + pdoEntry.Name
                                                                          : _hwParentNode.UserName + "." + item.Name + "." + pdoEntry.Name;
                    strEntry = strEntry.ToLower();
                    ObservablePDOEntry miiPdoString = new ObservablePDOEntry();

                    string dictSTXVar;
                    if (dictPdoVars.TryGetValue(strEntry, out dictSTXVar)) {
                        miiPdoString.STXVariable = dictSTXVar;
                    }

                    // In multi-node mode the record is matched by parent name as Node, node name
                    // as Device, and the PDO and entry names; otherwise it is matched by node
                    // name, an empty Device, and the entry's index and subindex.
                    var searchEntry = bMultiNodeConfig ?
                                     _pdoEntryList.FindEntry(_hwParentNode.UserName, _hwNode.UserName, item.Name, pdoEntry.Name)
                                     :
                                     _pdoEntryList.FindEntry((_hwNode.UserName), string.Empty, pdoEntry.Index, pdoEntry.SubIndex);
                    miiPdoString.PDOName = item.Name;
                    miiPdoString.PDOIndex = item.Index;
                    miiPdoString.STXType = Ethercat2StxType(pdoEntry.DataType);
                    miiPdoString.PDOEntry = pdoEntry.Name;
                    miiPdoString.DataType = pdoEntry.DataType;
                    // The default address is the hex index and decimal subindex; for example,
                    // index 0x6041 with subindex 0 gives "0x6041:0". A matching CSV record
                    // replaces it with its own ObjIndex and SubIndex.
                    miiPdoString.Address = $"0x{pdoEntry.Index:x}:{pdoEntry.SubIndex}";
                    if (searchEntry != null) {
                        miiPdoString.Address = $"0x{searchEntry.ObjIndex:x}:{searchEntry.SubIndex}";
                    }

                    // Active is set before the handler is attached, so this initial value does not
                    // write to the config or mark the project modified.
                    miiPdoString.Active = _hwNode.EtherCATConfig.IsPdoEntryActive(
                        miiPdoString.PDOName,
                        miiPdoString.PDOIndex,
                        miiPdoString.PDOEntry,
                        miiPdoString.Address);

                    miiPdoString.ActiveHasChanged += PdoEntryOnActiveHasChanged;

                    // if entry is mandatory, it cannot be deactivated
                    miiPdoString.IsEnabled = !item.Mandatory;

                    IOMappings.Add(miiPdoString);
                }
            }



            // TxPdo entries go through the same steps as RxPdo entries, and their rows follow all
            // RxPdo rows.
            foreach (IEtherCATPDO item in _hwNode.EtherCATConfig.TxPdo) {
                foreach (IEtherCATPDOEntry pdoEntry in item.PDOEntries) {
                    string strEntry = bMultiNodeConfig ? _hwParentNode.UserName + "." + _hwNode.UserName + "." + item.Name + "." + pdoEntry.Name
                                                                          : _hwParentNode.UserName + "." + item.Name + "." + pdoEntry.Name;
                    strEntry = strEntry.ToLower();
                    ObservablePDOEntry miiPdoString = new ObservablePDOEntry();
                    string dictSTXVar;
                    if (dictPdoVars.TryGetValue(strEntry, out dictSTXVar)) {
                        miiPdoString.STXVariable = dictSTXVar;
                    }

                    var searchEntry = bMultiNodeConfig ?
                                     _pdoEntryList.FindEntry(_hwParentNode.UserName, _hwNode.UserName, item.Name, pdoEntry.Name)
                                     :
                                     _pdoEntryList.FindEntry((_hwNode.UserName), string.Empty, pdoEntry.Index, pdoEntry.SubIndex);
                    miiPdoString.PDOName = item.Name;
                    miiPdoString.PDOIndex = item.Index;
                    miiPdoString.STXType = Ethercat2StxType(pdoEntry.DataType);
                    miiPdoString.PDOEntry = pdoEntry.Name;
                    miiPdoString.DataType = pdoEntry.DataType;
                    miiPdoString.Address = $"0x{pdoEntry.Index:x}:{pdoEntry.SubIndex}";
                    if (searchEntry != null) {
                        miiPdoString.Address = $"0x{searchEntry.ObjIndex:x}:{searchEntry.SubIndex}";
                    }

                    miiPdoString.Active = _hwNode.EtherCATConfig.IsPdoEntryActive(
                        miiPdoString.PDOName,
                        miiPdoString.PDOIndex,
                        miiPdoString.PDOEntry,
                        miiPdoString.Address);
                    miiPdoString.ActiveHasChanged += PdoEntryOnActiveHasChanged;

                    // if entry is mandatory, it cannot be deactivated
                    miiPdoString.IsEnabled = !item.Mandatory;

                    IOMappings.Add(miiPdoString);
                }
            }
        }

        /// <summary>
        /// Runs when a row's Active value changes, and keeps the node's active PDO entry set in
        /// step with the checkbox, keyed by PDO name, PDO index, entry name and address.
        /// </summary>
        private void PdoEntryOnActiveHasChanged(object sender, EventArgs e) {
            ObservablePDOEntry miiPdoString = sender as ObservablePDOEntry;
            if (miiPdoString == null) return;
            if (miiPdoString.Active) {
                // The entry is added only if the config does not already hold it, so the project
                // is marked modified only when something is added.
                if (!_hwNode.EtherCATConfig.IsPdoEntryActive(miiPdoString.PDOName, miiPdoString.PDOIndex, miiPdoString.PDOEntry, miiPdoString.Address)) {
                    // add entry to active project
                    _hwNode.EtherCATConfig.AddActivePdoEntry(
                      miiPdoString.PDOName,
                      miiPdoString.PDOIndex,
                      miiPdoString.PDOEntry,
                      miiPdoString.Address);
                    _setProjectModifiedCommand.Execute(null);
                }
            } else {
                // Deactivation removes the entry and marks the project modified on every call,
                // without first checking whether the entry was active.
                _hwNode.EtherCATConfig.RemoveActivePdoEntry(
                                miiPdoString.PDOName,
                                miiPdoString.PDOIndex,
                                miiPdoString.PDOEntry,
                                miiPdoString.Address);
                _setProjectModifiedCommand.Execute(null);
            }
        }

        /// <summary>
        /// Re-reads the CSV file and rebuilds every row from the current symbols, then raises
        /// PropertyChanged for IOMappings, because a new list instance was assigned.
        /// </summary>
        public void RefreshSymbols(string strLibraryFileIndexList) {
            ReadPdoList(_strPdoFile);
            CreatePdoEntries();
            OnPropertyChanged(nameof(IOMappings));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static string Ethercat2StxType(string ethercatType) {
            // Matching ignores case through ToUpper; for example, "unsigned16" gives "word". Any
            // unlisted type gives an empty string.
            switch (ethercatType.ToUpper()) {
                // BOOLEAN
                case "BOOL":
                case "BIT1":
                case "BIT":
                    return "bool";
                // BYTE
                case "BYTE":
                case "BIT2":
                case "BIT3":
                case "BIT4":
                case "BIT5":
                case "BIT6":
                case "BIT7":
                case "BIT8":
                case "BITARR8":
                    return "byte";
                // WORD
                case "WORD":
                case "BITARR16":
                    return "word";
                // DWORD
                case "BITARR32":
                case "DWORD":
                case "UINT24":
                case "UNSIGNED24":
                    return "dword";
                // SINT
                case "SINT":
                case "INTEGER8":
                    return "int8";
                // INT
                case "INT":
                case "INTEGER16":
                    return "int16";
                // DINT
                case "INT24":
                case "INTEGER32":
                case "INTEGER24":
                    return "int32";
                case "DINT":
                    return "long";
                // USINT
                case "USINT":
                case "UNSIGNED8":
                    return "byte";
                // UINT
                case "UINT":
                case "UNSIGNED16":
                    return "word";
                case "UDINT":
                case "UNSIGNED32":
                    return "dword";
                // REAL
                case "REAL":
                case "REAL32":
                    return "float";
                // LREAL
                case "LREAL":
                case "REAL64":
                    return "double";
                default:
                    return String.Empty;
            }
        }
    }

    /// <summary>
    /// One table row. Each setter raises PropertyChanged only when the value actually changes.
    /// </summary>
    public class ObservablePDOEntry : INotifyPropertyChanged {
        public event EventHandler ActiveHasChanged;

        private bool _bActive;
        private string _strSTXVariable;
        private string _strSTXType;
        private string _strPDOName;
        private uint _PDOIndex;
        private string _strPDOEntry;
        private string _strDataType;
        private string _strAddress;
        private bool _bIsEnabled;

        public bool Active {
            get { return _bActive; }
            // A real change raises PropertyChanged first and then ActiveHasChanged with null event
            // args; assigning the same value raises neither.
            set {
                if (_bActive != value) {
                    _bActive = value;
                    OnPropertyChanged("Active");
                    ActiveHasChanged?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// Raises no change notice, so a bound view sees only the value it reads.
        /// </summary>
        public bool IsEnabled {
            get { return _bIsEnabled; }
            set {
                _bIsEnabled = value;
            }
        }

        public string STXVariable {
            get { return _strSTXVariable; }
            set {
                if (_strSTXVariable != value) {
                    _strSTXVariable = value;
                    OnPropertyChanged("STXVariable");
                }
            }
        }

        public string STXType {
            get { return _strSTXType; }
            set {
                if (_strSTXType != value) {
                    _strSTXType = value;
                    OnPropertyChanged("STXType");
                }
            }
        }

        public string PDOName {
            get { return _strPDOName; }
            set {
                if (_strPDOName != value) {
                    _strPDOName = value;
                    OnPropertyChanged("PDOName");
                }
            }
        }

        public uint PDOIndex {
            get { return _PDOIndex; }
            set {
                if (_PDOIndex != value) {
                    _PDOIndex = value;
                    OnPropertyChanged("PDOIndex");
                }
            }
        }

        /// <summary>
        /// Derived from PDOIndex in lowercase hex, for example 0x1A00 gives "0x1a00"; no change
        /// notice is raised for it.
        /// </summary>
        public string PDOIndexString {
            get { return $"0x{_PDOIndex:x}"; }
        }
        public string PDOEntry {
            get { return _strPDOEntry; }
            set {
                if (_strPDOEntry != value) {
                    _strPDOEntry = value;
                    OnPropertyChanged("PDOEntry");
                }
            }
        }

        public string DataType {
            get { return _strDataType; }
            set {
                if (_strDataType != value) {
                    _strDataType = value;
                    OnPropertyChanged("DataType");
                }
            }
        }

        public string Address {
            get { return _strAddress; }
            set {
                if (_strAddress != value) {
                    _strAddress = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
