/*
 * Declares the controller access contracts, and the enums and marshalled struct they use.
 * IJet32AdapterFactory makes an adapter from connection parameters or from a main controller. The
 * adapter connects and disconnects; through IJet32Connection it also exposes feature objects for
 * registers, variables, files, programs, licenses, EtherCAT and RPC. IJet32CyclicUpdate holds
 * IJetUpdateGroup groups of IJetUpdateItem entries. Each item carries an IJet32RemoteAccess and
 * takes values through UpdateOnlineValue. IJet32Variable.PrepareReadItem pairs an update item with
 * a CtrldestDotNet descriptor, the same struct ReadMultipleData takes by ref.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Solnolia.Common.Connectivity;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Hardware;
using System.IO;
using Solnolia.Common.Jet32.RemoteAccess.PDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.HardwareLicenses;
using Value = Solnolia.Common.VelneNex.Value;

namespace Solnolia.Common.Jet32
{
    /// <summary>
    /// Adds the connection lifecycle to IJet32Connection; ConnectAsync takes an optional result
    /// callback that defaults to null, while Connect takes none.
    /// </summary>
    public interface IJet32Adapter
        : IJet32Connection
    {
        void ConnectAsync(Action<Jet32Adapter.ConnectResult> resultAction = null);
        void Connect();
        void Disconnect();

        Connectivity.IConnectionInfo ConnectInfo { get; }
    }

    /// <summary>
    /// Two ways to get an adapter: from explicit connection parameters or from a main controller
    /// object.
    /// </summary>
    public interface IJet32AdapterFactory
    {
        IJet32Adapter Create(JetConnectionParam connectionParam);
        IJet32Adapter Create(IMainController mainController);
    }

    /// <summary>
    /// After the state members, every property is a feature object, so callers reach registers,
    /// files, variables and the rest through these rather than on the connection itself.
    /// </summary>
    public interface IJet32Connection
    {
        event EventHandler ConnectionStateChanged;
        event EventHandler Reconnected;

        JetConnectionParam ConnectionParameter { get; }

        JetConnectionState ConnectionState { get; }
        VelneNex.Context Context { get; }
        bool IsSimulation { get; }

        void TestCommunication();
        bool TestConnection();

        // Features

        IJet32CyclicUpdate CyclicUpdate { get; }
        IJet32FileSystem FileSystem { get; }
        IJet32Register Register { get; }

        IJet32Property Property { get; }

        IJet32Variable Variable { get; }
        IJet32Rpc RPC { get; }

        IJet32LicenseManager LicenseManager {  get; }

        IJet32EtherCat EtherCat {  get; }

        IJet32Program Program { get; }
    }

    /// <summary>
    /// UpdateInterval is one setting for the whole update; each group also carries its own
    /// UpdateIntervalMs and UpdateDivider.
    /// </summary>
    public interface IJet32CyclicUpdate
    {
        int UpdateInterval { get; set; }

        void AddGroup(IJetUpdateGroup group);
        void RemoveGroup(IJetUpdateGroup group);
    }

    /// <summary>
    /// Generic over the value type: reads return T and writes return a bool; a request item
    /// supplies index, subindex, device ID and data type.
    /// </summary>
    public interface IJet32EtherCat
    {
        T ReadPdo<T>(IPdoRequestItem pdoRequestItem);
        bool WritePdo<T>(IPdoRequestItem pdoRequestItem, T value);
        T ReadSdo<T>(ISdoRequestItem sdoRequestItem);
        bool WriteSdo<T>(ISdoRequestItem sdoRequestItem, T value);
    }

    /// <summary>
    /// As the parameter order shows, Download goes from a local file to a remote name and Upload
    /// from remote to local; the batch overloads add a status callback and a cancellation check.
    /// </summary>
    public interface IJet32FileSystem
    {
        bool IsValidFileName(string filename);

        bool Exists(string remoteFile);
        ulong GetFileSize(string remoteFile);
        bool Delete(string remoteFile);

        void Download(FileInfo localFile, string remoteFile);
        void DownloadWholeProgram(FileInfo execFile, string projectName);
        void Upload(string remoteFile, FileInfo localFile);

        void Dowload(IEnumerable<FileTransferItem> downloadItems, FileTransferItem.StatusChanged statusChanged, FileTransferItem.CancellationPending cancellationPending);
        void Upload(IEnumerable<FileTransferItem> uploadItems, FileTransferItem.StatusChanged statusChanged, FileTransferItem.CancellationPending cancellationPending);
    }

    /// <summary>
    /// CheckLicenses answers with one bool, while CheckLicenseRequirements returns a sequence of
    /// comparison entries for the same requests.
    /// </summary>
    public interface IJet32LicenseManager
    {
        int InstallLicense(FileInfo licenseFile);
        bool CheckLicenses(IEnumerable<LicenseRequest> requiredLicenses);
        LicenseInfo[] GetAvailableLicenses();
        IEnumerable<LicenseComparisonInfo> CheckLicenseRequirements(IEnumerable<LicenseRequest> requiredLicenses);
    }

    public interface IJet32Program
    {
        void Start();
        void Stop();
        ushort Status();
        void Reset();
        void Reload(bool doRestart);
        void Restart();
        int Checksum(int nModule);
    }

    public interface IJet32Property
    {
        /// <summary>
        /// The result comes back four ways: value and strDesc by ref, an int through out, and a
        /// bool return.
        /// </summary>
        bool ReadProperty(Variable variable, ref Value value, ref string strDesc, out int result);
    }

    public interface IJet32Register
    {
        T ReadValue<T>(uint registerNo);
        void WriteValue<T>(uint registerNo, T value);
        bool ReadBoolValue(uint registerNo, int bit = 0);
        bool ReadOutputValue(uint registerNo);
        void WriteBoolValue(uint registerNo, int bit, bool value);
        void WriteOutputValue(uint registerNo, bool bValue);

        /// <summary>
        /// blockMode takes a Jet32BlockMode value, whose names are same register, auto increment
        /// and auto decrement.
        /// </summary>
        T[] ReadValues<T>(uint registerNo, int count, Jet32BlockMode blockMode);
        T[] ReadIndexedValues<T>(uint registerNoIndex, uint registerNoData, int idxFrom, int idxTo);
    }

    /// <summary>
    /// One readable and writable data point behind generic ReadValue and WriteValue, with display
    /// and clipboard text.
    /// </summary>
    public interface IJet32RemoteAccess
    {
        bool IsDefault { get; }
        string DisplayName { get; }

        string ClipboardText { get; }

        T ReadValue<T>();

        void WriteValue<T>(T value);
    }

    public interface IJet32Rpc
    {
        bool IsMcRpcSupported { get; }
        /// <summary>
        /// paramData defaults to null, so calls that need only input and output data can omit it.
        /// </summary>
        int RemoteCall(RpcTarget rpcTarget, RpcData inData, RpcData outData, RpcData paramData = null);
    }

    public interface IJet32Variable
    {
        IDataReadItem PrepareReadItem(Jet32RemoteAccessVariable accessVariable, IJetUpdateItem updateItem);
        bool ReadMultipleData(int count, ref CtrldestDotNet ctrlDest, object[] readValues);
        /// <summary>
        /// forcedType defaults to SymbolType.otVOID and isTask to false.
        /// </summary>
        bool ReadSingleVariable(Variable variable, ref Value value, ref string strDesc, out int result, SymbolType forcedType = SymbolType.otVOID, bool isTask = false);
    }

    public interface IJetUpdateGroup
    {
        string Name { get; }
        bool Disabled { get; set; }
        bool Optimize { get; set; }
        int UpdateIntervalMs { get; set; }
        uint UpdateDivider { get; set; }

        /// <summary>
        /// Items is an ICollection, so callers add and remove entries in place.
        /// </summary>
        ICollection<IJetUpdateItem> Items { get; }
    }

    /// <summary>
    /// IComparable lets update items be sorted, for example with List.Sort.
    /// </summary>
    public interface IJetUpdateItem : IComparable<IJetUpdateItem>
    {
        string ID { get; }
        IJet32RemoteAccess RemoteAccess { get; }
        string DataType { get; }

        void UpdateOnlineValue<T>(T value);
    }

    /// <summary>
    /// Flags say whether the parameter is a single bit, chosen by BitNo, or a status value, given
    /// by StatusValue, and whether it is read-only.
    /// </summary>
    public interface IParameterInfo
    {
        string ID { get; }
        bool IsBitInfo { get;  }
        int BitNo { get; }

        bool IsStatusInfo { get; }
        int StatusValue { get;  }

        bool IsReadOnly { get; }
    }
    /// <summary>
    /// Two numbered ranges: register kinds run 0 to 8, and STX memory kinds start at 50 and count
    /// up to eJet32StxMemInt64 = 67, with eJet32StxMemUserDefined set to 99. Inserting a member in
    /// the middle renumbers every implicit member after it, which changes the values written into
    /// CtrldestDotNet.
    /// </summary>
    public enum CtrlMemTypeDotNet
    {
        eJet32IntReg = 0,
        eJet32FloatReg,
        eJet32Flag,
        eJet32Output,
        eJet32Input,
        eJet32TextVar,
        eJet32DateTime,
        eJet32RegBit,
        eJet32VariantReg,
        eJet32StxMemBit = 50,
        eJet32StxMemBool,
        eJet32StxMemInt8,
        eJet32StxMemByte,
        eJet32StxMemInt16,
        eJet32StxMemWord,
        eJet32StxMemLong,
        eJet32StxMemFloat,
        eJet32StxMemDouble,
        eJet32StxMemString,
        eJet32StxMemTimer,
        eJet32StxMemDateTime,
        eJet32StxProgStatus,
        eJet32StxMemRegString,
        eJet32StxMemWideString,
        eJet32StxMemDword,
        eJet32StxMemQword,
        eJet32StxMemInt64,
        eJet32StxMemUserDefined = 99
    }

    /// <summary>
    /// Sequential layout makes field order the memory order, so reordering, adding or removing
    /// fields changes the marshalled layout. The enum fields marshal as their underlying int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CtrldestDotNet
    {
        public uint dwStructSize;
        public CtrlMemTypeDotNet typeMem;
        public uint dwNumber;
        public int bIndirect;
        public int lOffset;
        public int nSize;
        public int nBlockMode;
        /// <summary>
        /// The IntPtr fields are pointer-sized, so the struct is larger in a 64-bit process than in
        /// a 32-bit one.
        /// </summary>
        public IntPtr lpOffsetDependency;     
        public int nBitNo;   
        public IntPtr lpDimensions;      
        public int bForceType;
        public StxMemAccessDotNet stxMemAccess;
        /// <summary>
        /// The description string goes in as an IntPtr, not a string field, so CharSet.Unicode
        /// converts nothing in this struct.
        /// </summary>
        public IntPtr lpszSTXMemDescr;
        public int nStringLen;
        public uint dwSTXAddrOffset;
        public CtrlMemTypeDotNet typeMemBase;
    }

    /// <summary>
    /// Values start at 1: Unknown = 1, FileNotFound = 2, through InProgress = 7.
    /// default(FileTransferStatus) is 0, which has no name.
    /// </summary>
    public enum FileTransferStatus
    {
        Unknown = 1,
        FileNotFound,
        Started,
        Completed,
        Failed,
        Aborted,
        InProgress
    }

    public delegate void StatusChangedEventHandler(object sender, StatusChangedEvent e);

    public interface IUserSession
    {
        event LoggerClient.LoggerEventHandler LoggerMessage;
        void ClearLogEventHistory();

        bool ConfigurationMismatchDetected { get; }
    }

    /// <summary>
    /// Bit values combine: Ethernet | JetCAN is 0x08 | 0x40 = 0x48. Can and CAN are the same bit as
    /// JetCAN.
    /// </summary>
    [Flags]
    public enum InterfaceFlagType
    {
        None = 0,
        Serial = 1,
        JetWay = 2,
        PCPPLC = 4,
        Ethernet = 8,
        JetCAN = 0x40,
        // Names the Hardware Manager (019) uses
        Can = JetCAN,
        CAN = JetCAN,
        Virtual = 0x80
    }

    /// <summary>
    /// These are plain indexes, not the flag bits: Ethernet is 3 here but 8 in InterfaceFlagType,
    /// and JetCAN is 6 here but 0x40 there. Converting between the two needs a mapping, not a cast.
    /// </summary>
    public enum InterfaceType
    {
        None = -1,
        Serial = 0,
        JetWay,
        PCPPLC,
        Ethernet,
        JetCAN = 6,
        // Names the Hardware Manager (019) uses
        Can = JetCAN,
        CAN = JetCAN,
        Jetway = JetWay,
        SERIAL_CAN = 7,
        VIRTUAL_CAN = 8,
        Undefined = None
    }

    /// <summary>
    /// JET32_SAME_REG = 0, JET32_AUTO_INC = 1, JET32_AUTO_DEC = 2; Read is another name for 1, and
    /// Never is 3.
    /// </summary>
    public enum Jet32BlockMode
    {
        JET32_SAME_REG,
        JET32_AUTO_INC,
        JET32_AUTO_DEC,
        /// <summary>Reads consecutive registers (the motion part's name for auto increment).</summary>
        Read = JET32_AUTO_INC,
        // Names the Hardware Manager (019) uses
        Never = 3
    }

    /// <summary>
    /// Only Closed = 0, Broken = 1 and Open = 2 are distinct among the first members; the others
    /// are aliases with the same value. For a value with several names, which name Enum.ToString
    /// returns is not defined, so logs and comparisons should go by value.
    /// </summary>
    public enum JetConnectionState
    {
        Closed,
        Broken,
        Open,
        /// <summary>
        /// The names the callers use for the same states; Connecting is the time before Open.
        /// </summary>
        None = Closed,
        Offline = Closed,
        Disconnected = Closed,
        NotConnected = Closed,
        Online = Open,
        Port = Open,
        // Names 009's setup data models and item controls use
        Unknown = Closed,
        On = Open,
        Connected = Open,
        /// <summary>
        /// Connecting has no initializer, so it takes the previous member's value plus one:
        /// Connected = 2 gives Connecting = 3, Resetting = 4 and EthercatConfigMissing = 5.
        /// Checking shares 3.
        /// </summary>
        Connecting,
        /// <summary>The controller restarts (LiveView, 011).</summary>
        Resetting,
        /// <summary>The controller has no EtherCAT configuration (019's EtherCAT diagnosis).</summary>
        EthercatConfigMissing,
        // Names the Hardware Manager's IO pages (019) use
        Ready = Open, Running = Open, Stopped = Closed, ReConnecting = Broken, ListeningError = Broken, Defective = Broken,
        // Name the LiveView's host window (011) uses
        eConnected = Open,
        // Name the MCX status view (009) uses
        Off = Closed,
        // Names the motion setup header (009) uses: not online, and the state while being checked
        Relaxed = Closed, Checking = Connecting,
        // Names the motion setup's MC dialogs (009) use
        AccessGranted = Open, Opened = Open
    }

    /// <summary>
    /// CanOpen is set to 1 and the rest count up: QX = 2 through RL = 7, RAWPI_TX = 8, RAWPI_RX =
    /// 9. The named aliases reuse those values.
    /// </summary>
    public enum SPDOProtocolType
    {
        /// <summary>
        /// CANOpen Protocol
        /// </summary>
        CanOpen = 1,
        /// <summary>
        /// QX Protocol
        /// </summary>
        QX,
        /// <summary>
        /// IX Protocol
        /// </summary>
        IX,
        /// <summary>
        /// VL Protocol
        /// </summary>
        VL,
        /// <summary>
        /// XL Protocol
        /// </summary>
        XL,
        /// <summary>
        /// MX Protocol
        /// </summary>
        MX,
        /// <summary>
        /// RL Protocol
        /// </summary>
        RL,
        /// <summary>
        /// raw PDO protocol - Transmit PDO
        /// </summary>
        RAWPI_TX,
        /// <summary>
        /// raw PDO protocol - Receive PDO
        /// </summary>
        RAWPI_RX,
        // Names the LiveView (011) uses for the same protocols, by the address prefix it shows (%qx, %ix, %vl, %xl, %mx, %rl)
        Memory = QX, InputDevice = IX, OutputDevice = VL, XiC = XL, Marker = MX, Resident = RL,
        // CANopen-addressed protocols the LiveView names that no symbol file holds
        DS402Group = 10, NetBuffer,
    }

    /// <summary>
    /// Implicit values run from Ready = 0 to Failed = 3.
    /// </summary>
    public enum Status
    {
        Ready,
        Running,
        OK,
        Failed
    }

    /// <summary>
    /// Values run from eSTXMemAccessAbsolute = 0 to eSTXMemAccessDMPTRSPINDEXED = 5; the values
    /// follow declaration order.
    /// </summary>
    public enum StxMemAccessDotNet
    {
        eSTXMemAccessAbsolute = 0,
        eSTXMemAccessDefault,
        eSTXMemAccessResident,
        eSTXMemAccessRLNumber,
        eSTXMemAccessDMDP,
        eSTXMemAccessDMPTRSPINDEXED
    }
}
