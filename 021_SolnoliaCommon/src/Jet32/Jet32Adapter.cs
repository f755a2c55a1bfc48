/*
 * Wraps the native controller library in one adapter that owns a connection handle and offers
 * register, file, program, RPC and cyclic update access. Static helpers open a short-lived
 * ConnectionJet32 through IConnectionService, query one thing and disconnect. Instance methods
 * need Connect to have stored _connection and set the state to Open. Most instance calls first run
 * CheckConnectionState, and after a failed native call CheckConnectionBroken reads the library's
 * last error and may mark the connection Broken. A nested UpdateGroupManager polls registered
 * update groups on a background thread, and FileTransferCallbackHandler turns native transfer
 * callbacks into per-item status reports.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.HardwareLicenses;
using Solnolia.Common.Jet32.RemoteAccess.PDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.PropertyAccess;
using Solnolia.Common.Jet32.RemoteAccess.SDOAccess;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using static Solnolia.Jet64DotNet.Jet32;
using Type = System.Type;

namespace Solnolia.Common.Jet32
{
    using Resources = Solnolia.Common.Properties.Resources;
    /// <summary>
    /// Register, FileSystem, Program and CyclicUpdate all return this same instance, so those views
    /// share one _connection and one connection state.
    /// </summary>
    public class Jet32Adapter : IJet32Adapter, IJet32Connection, IJet32Register, IJet32FileSystem,
        IJet32CyclicUpdate, IJet32Rpc, IJet32Program
    {
        #region Type Definitions

        /// <summary>
        /// Holds one used/free/total triple; the constructor clamps each value at 0, so a reported
        /// -1 is stored as 0.
        /// </summary>
        public class MemoryInfo
        {
            public MemoryInfo(int usedMemory, int freeMemory, int totalMemory)
            {
                UsedMemory = Math.Max(usedMemory, 0);
                FreeMemory = Math.Max(freeMemory, 0);
                TotalMemory = Math.Max(totalMemory, 0);
            }

            public int UsedMemory { get; private set; }
            public int FreeMemory { get; private set; }
            public int TotalMemory { get; private set; }
        }

        public class StxMemoryUsageInfo
        {
            /// <summary>
            /// Copies the six per-area usage counters into DetailedUsage and builds the JetVM,
            /// System and User triples straight from the native struct; the block below may replace
            /// all three triples.
            /// </summary>
            internal StxMemoryUsageInfo(STXMEMSIZEUSEDDotNet stxMemSizeUsed)
            {
                DetailedUsage = new Dictionary<MemoryType, int>
                {
                    {MemoryType.Code, stxMemSizeUsed.lCodeUsed},
                    {MemoryType.Data, stxMemSizeUsed.lDataUsed},
                    {MemoryType.Const, stxMemSizeUsed.lConstUsed},
                    {MemoryType.Stack, stxMemSizeUsed.lStackUsed},
                    {MemoryType.JIT, stxMemSizeUsed.lAsmUsed},
                    {MemoryType.System, stxMemSizeUsed.lBufUsed}
                };

                JetVM = new MemoryInfo(stxMemSizeUsed.lJetVMUsed, stxMemSizeUsed.lJetVMFree,
                    stxMemSizeUsed.lJetVMTotal);
                System = new MemoryInfo(stxMemSizeUsed.lSystemUsed, stxMemSizeUsed.lSystemFree,
                    stxMemSizeUsed.lSystemTotal);
                User = new MemoryInfo(stxMemSizeUsed.lUserUsed, stxMemSizeUsed.lUserFree, stxMemSizeUsed.lUserTotal);

                // invalid values => fallback
                if (stxMemSizeUsed.lSystemTotal < 0 && stxMemSizeUsed.lJetVMTotal < 0)
                {
                    // we know that some LC4xx does not implement Jet32GetMemorySizeUsedEx properly
                    var totalUsed = stxMemSizeUsed.lMemTotal;
                    // The sum covers only the six DetailedUsage entries; a negative counter lowers
                    // it, and MemoryInfo later clamps any negative result to zero.
                    var totalUsedSum = DetailedUsage.Sum(m => m.Value);
                    var totalFree = totalUsed - totalUsedSum;

                    // LC414 has 4MB, LC415 has 4+6MB; thus we assume >2MB => more than 4MB
                    var systemTotal = totalUsed > 2 * 1024 * 1024 ? 1024 * 1024 : 0;

                    JetVM = new MemoryInfo(totalUsedSum, totalFree, totalUsed);
                    System = new MemoryInfo(0, 0, systemTotal);
                    User = new MemoryInfo(totalUsedSum, totalFree, totalUsed - systemTotal);
                }
            }

            public IDictionary<MemoryType, int> DetailedUsage { get; private set; }
            public MemoryInfo JetVM { get; private set; }
            public MemoryInfo System { get; private set; }
            public MemoryInfo User { get; private set; }
        }

        public enum MemoryType
        {
            Code,
            Data,
            Const,
            Stack,
            JIT,
            System,
            // Names the Hardware Manager (019) uses
            eMEM_CODE = Code,
            eMEM_DATA = Data,
            eMEM_CONST = Const,
            eMEM_STACK = Stack,
            eMEM_JIT = JIT,
            eMEM_SYS = System,
            /// <summary>
            /// Numbering continues from eMEM_SYS (5), so BF_Back is 6, Custom 7, IO_Buf 8, Misc 9,
            /// Process_Stack 10 and Prog_Variables 11; StxMemoryUsageInfo fills none of these.
            /// </summary>
            BF_Back,
            Custom,
            IO_Buf,
            Misc,
            Process_Stack,
            Prog_Variables
        }

        /// <summary>
        /// Passed to ConnectAsync callbacks: succeeded when the state is Open after Connect
        /// returns, failed in every other state.
        /// </summary>
        public enum ConnectResult
        {
            failed = 0,
            succeeded = 1,
        }

        public class ControllerDetectionInfo
        {
            internal ControllerDetectionInfo(int pcomId, ushort modelIndex, ushort osVersion, ushort buildVersion,
                byte featureByte)
            {
                ControllerType = ControllerType.Get(pcomId);
                // Model stays null when modelIndex is 0 or the controller type is unknown;
                // SingleOrDefault throws if two models share the same index.
                Model = modelIndex == 0 || ControllerType == null ? null : ControllerType.Models.SingleOrDefault(m => m.ModelIndex == modelIndex);
                // osVersion is split in decimal and buildVersion by byte: osVersion 412 with
                // buildVersion 0x0305 gives version 4.12.3.5.
                Version = new System.Version(osVersion / 100, osVersion % 100, buildVersion >> 8, buildVersion & 0xFF);
                FeatureByte = featureByte;
            }

            public ControllerType ControllerType { get; private set; }
            public ControllerType.Model Model { get; private set; }
            public System.Version Version { get; private set; }
            public byte FeatureByte { get; private set; }
        }

        #endregion


        /// <summary>
        /// When set, each update cycle traces the group list and a CANopen status-group check
        /// through TraceDebugInfo.
        /// </summary>
        public static bool TraceFirmwareVersion = false;
        /// <summary>
        /// Read once from SpecialOptions when the type is initialized; gates the cycle timing
        /// statistics kept by the update loop.
        /// </summary>
        public static bool PerformanceLoggingEnabled = SpecialOptions.Eval.LogLevel != 0;

        /// <summary>
        /// Gates the WriteLineIf traces for adapter creation, group changes, update cycles and
        /// per-item update failures.
        /// </summary>
        private static readonly bool TraceUpdate = SpecialOptions.Motion.Eval.TraceUpdateLoop;
        private static readonly bool DiagnosticsMode = false;

        /// <summary>
        /// Base for the library error codes in Jet32Error. Example: JET32_ERR_IP_TRYING_TO_CONNECT
        /// is 0x20001000 + 86 = 0x20001056.
        /// </summary>
        private const int JET32_ERR_BASE = unchecked((int)0x20001000);

        /// <summary>
        /// Milliseconds given as the timeout to each call made through the public RemoteCall.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 5000;

        /// <summary>
        /// These codes are compared with the uint returned by Jet32GetLastError, so each comparison
        /// casts the member to uint.
        /// </summary>
        private enum Jet32Error : uint
        {
            JET32_REMOTE_FILE_DOES_NOT_EXIST_647 = 2,
            UNKNOWN_FTP_ERROR = 12003,
            JET32_ERR_DIFFERENT_CONTROLLER_IN_USE = JET32_ERR_BASE + 6,
            JET32_ERR_OUT_OF_MEMORY = JET32_ERR_BASE + 7,
            JET32_ERR_NOT_SUPPORTED = JET32_ERR_BASE + 8,
            JET32_ERR_USERABORT = JET32_ERR_BASE + 9,
            JET32_ERR_EMPTY_CONTROLLERLIST = JET32_ERR_BASE + 10,
            JET32_ERR_ILLEGAL_HANDLE = JET32_ERR_BASE + 31,
            JET32_ERR_IP_CONTROLLER_OFFLINE = JET32_ERR_BASE + 76,
            JET32_ERR_IP_TRYING_TO_CONNECT = JET32_ERR_BASE + 86,
            JET32_ERR_TCP_RECEIVE_FAILED = JET32_ERR_BASE + 91,
            JET32_ERR_PROG_FTP_OPEN_FAILED = JET32_ERR_BASE + 163,
            JET32_ERR_PROG_FTP_TRANSFER = JET32_ERR_BASE + 164,
            JET32_ERR_PROG_FTP_SETDIR = JET32_ERR_BASE + 165,
            JET32_ERR_PROG_FTP_FILENOTFOUND = JET32_ERR_BASE + 169,
            JET32_ERR_FTP_NOFILESTOTRANSFER = JET32_ERR_BASE + 190,
            JET32_ERR_FTP_MULTIFILESTOTRANSFER = JET32_ERR_BASE + 191,
            JET32_ERR_ILLEGAL_CHARACTERS = JET32_ERR_BASE + 192,
            JET32_ERR_FILE_PATH_NOT_FOUND = JET32_ERR_BASE + 1003,
            JET32_ERR_FILE_FILE_NOT_FOUND = JET32_ERR_BASE + 1004,
            JET32_ERR_FILE_OPEN_FILE_FAILED = JET32_ERR_BASE + 1005
        }

        /// <summary>
        /// nStatus values the native list-transfer callback sends to HandleFileTransferCallback;
        /// any other value is ignored there.
        /// </summary>
        private enum Jet32FtpStatus
        {
            Init = 201,
            NewFile = 202,
            Progress = 203,
            FileNotFound = 204
        }

        public enum Mode
        {
            Shared = 1,
            Exclusive = 2
        }

        /// <summary>
        /// Matched against the raw register value in GetModeSelector; 0 is itself defined, so a
        /// register value of 0 yields NotAvailable, as does any value with no member.
        /// </summary>
        public enum ModeSelector
        {
            NotAvailable = 0,
            Load = 1,
            Run = 2,
            Stop = 3
        }

        private static int _guid = 0;
        /// <summary>
        /// Each adapter takes the next number from the static counter; the number appears in
        /// ToString and in update traces.
        /// </summary>
        private readonly int _id = _guid++;

        /// <summary>
        /// Created in the constructor and started by Connect and AddGroup; it polls update groups
        /// through this adapter.
        /// </summary>
        private readonly UpdateGroupManager _updateGroupManager;
        /// <summary>
        /// Points to this adapter when the controller type supports motion RPC and is null
        /// otherwise; Connect and Disconnect start and stop the RPC server only when it is set.
        /// </summary>
        private readonly IJet32Rpc _rpc;
        private readonly IJet32LicenseManager _licMgr;

        /// <summary>
        /// Backing field of ConnectionState; CheckConnectionBroken writes it directly so the change
        /// event is raised later on the thread pool rather than inside the failing call.
        /// </summary>
        private JetConnectionState _connectionState;
        /// <summary>
        /// Serializes Connect and Disconnect; both test the state before and again after taking the
        /// lock.
        /// </summary>
        private readonly object _syncConnect = new object();
        /// <summary>
        /// Set by Connect and cleared by Disconnect; instance calls read its Jet32Handle, and
        /// several dereference it without a null check, so they need a prior Connect.
        /// </summary>
        private ConnectionJet32 _connection;

        /// <summary>
        /// Holds a zero handle until Connect replaces it with one bound to the new connection
        /// handle.
        /// </summary>
        private Context _context = new Context(0, 0, 0);

        /// <summary>
        /// The variable, property and EtherCAT helpers are created lazily by their properties and
        /// then kept.
        /// </summary>
        private IJet32Variable _variable;
        private IJet32Property _property;
        private IJet32EtherCat _etherCat;

        /// <summary>
        /// Marks a running ConnectAsync task; callers arriving meanwhile queue their result action
        /// instead of starting another connect.
        /// </summary>
        private bool IsRunningConnectAsync;

        /// <summary>
        /// Result callbacks of callers that arrived while a ConnectAsync task was running; that
        /// task invokes and clears them under a lock on this list.
        /// </summary>
        private readonly List<Action<ConnectResult>> PendingConnectResultActions = new List<Action<ConnectResult>>();

        #region static functions as early as possible to debug very first call

        /// <summary>
        /// Caution: This sample must not be used in product code!!!!!!!!
        /// </summary>
        private static void DebuggingOnly_RunCommunicationStressTest()
        {
            try
            {
                Random random = new Random();

                for (int i = 0; i < 50; i++)
                {
                    IPAddress ip = IPAddress.Parse(string.Format("192.168.10.{0}", 100 + i % 5));
                    int delay = random.Next(100, 5 * 1000);
                    System.Action fct = () =>
                    {
                        Trace.WriteLine("Stress Test: Jet32Adapter " + ip);
                        IJet32Adapter jet32 =
                            Get(new JetConnectionParam.Ethernet(254, ip));
                        for (;;)
                            try
                            {
                                Thread.Sleep(delay);
                                jet32.Connect();
                                Thread.Sleep(delay);
                                jet32.Disconnect();
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex.ToString());
                            }
                    };
                    Thread thread = new Thread(() => fct());
                    thread.Start();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        #endregion

        #region Creation Helper

        private static bool TestRpc => SpecialOptions.Motion.Eval.MotionSetupRpcTest;

        /// <summary>
        /// Returns a connect-info struct with dwSize set to its own marshaled size.
        /// </summary>
        private static CONNECTINFODotNet CreateConnectInfo()
        {
            CONNECTINFODotNet namedStruct = new CONNECTINFODotNet();
            namedStruct.dwSize = (uint)Marshal.SizeOf(namedStruct);
            return namedStruct;
        }

        /// <summary>
        /// Fills the native interface struct by the parameter's concrete subtype; an unmatched
        /// subtype leaves the interface fields at their defaults but still gets the common
        /// controller type, timeout and protocol values. Exceptions inside the try are traced and
        /// the partly filled struct is returned, so callers get no exception from the filling
        /// steps.
        /// </summary>
        private static INTERFACEPARAMWDotNet CreateInterfaceParam(JetConnectionParam connParam, bool forcePcom = false)
        {
            INTERFACEPARAMWDotNet namedStruct = new INTERFACEPARAMWDotNet();

            namedStruct.dwStructSize = (uint)Marshal.SizeOf(namedStruct);

            try
            {
                if (connParam is JetConnectionParam.Ethernet)
                {
                    JetConnectionParam.Ethernet ethernet = (JetConnectionParam.Ethernet)connParam;
                    var ip = ethernet.IP;
                    uint ulIPAddress = BitConverter.ToUInt32(ip == null ? new byte[4] : ip.GetAddressBytes(), 0);
                    // Convert.ToUInt16 throws OverflowException for a port outside 0..65535, which
                    // the catch below traces.
                    ushort port = Convert.ToUInt16(ethernet.Port);

                    namedStruct.jet32Interface = ethernet.ForceSTX
                        ? JET32INTERFACEDotNet.eJet32JetSTX
                        : JET32INTERFACEDotNet.eJet32JetIP;

                    // forcePcom overrides the STX choice and, below, sets bUseTcpIp to 1;
                    // DetectController passes it through.
                    if (forcePcom)
                        namedStruct.jet32Interface = JET32INTERFACEDotNet.eJet32JetIP;

                    namedStruct.ulIPAddress = ulIPAddress;
                    namedStruct.wPortAddress = port;
                    // The same port serves as port address, send port and TCP send port, while the
                    // receive port is 0.
                    namedStruct.wSendPortNo = port;
                    namedStruct.wRecvPortNo = 0;
                    namedStruct.wTCPSendPortNo = port;
                    namedStruct.bUseTcpIp = forcePcom ? 1 : Convert.ToInt32(ethernet.TryTCP);
                }
                else if (connParam is JetConnectionParam.Serial)
                {
                    JetConnectionParam.Serial serial = (JetConnectionParam.Serial)connParam;
                    namedStruct.jet32Interface = JET32INTERFACEDotNet.eJet32Serial;
                    namedStruct.connectParam.dwBaudrate = (uint)serial.Baudrate;
                    namedStruct.nInterfaceNo = serial.COMPort;
                    namedStruct.wPortAddress = Convert.ToUInt16(serial.Port);
                }
                else if (connParam is JetConnectionParam.JetCAN)
                {
                    JetConnectionParam.JetCAN jetCan = (JetConnectionParam.JetCAN)connParam;
                    namedStruct.jet32Interface = jetCan.ForceStx ? JET32INTERFACEDotNet.eJet32JetCANSTX : JET32INTERFACEDotNet.eJet32JetCAN;
                    namedStruct.byCanNodeId = (byte)jetCan.NodeId;
                    namedStruct.nCanHw = jetCan.HardwareId;
                    namedStruct.connectParam.dwBaudrate = (uint)jetCan.Baudrate;
                    namedStruct.dwCanIOPort = (uint)jetCan.IOPort;
                    namedStruct.wCanInterrupt = (ushort)jetCan.Interrupt;
                    namedStruct.nCanDeviceIdx = jetCan.CanDeviceIndex;
                    namedStruct.nCanInterfaceIdx = jetCan.CanInterfaceIndex;
                }               
                else if (connParam is JetConnectionParam.Jetway)
                {
                    JetConnectionParam.Jetway jetway = (JetConnectionParam.Jetway)connParam;
                    namedStruct.jet32Interface = JET32INTERFACEDotNet.eJet32JetWay;
                    namedStruct.connectParam.dwBaudrate = (uint)jetway.Baudrate;
                    namedStruct.nInterfaceNo = jetway.Number;
                    namedStruct.wPortAddress = Convert.ToUInt16(jetway.Port);
                }
                else if (connParam is JetConnectionParam.PCPPLC)
                {
                    JetConnectionParam.PCPPLC ppbus = (JetConnectionParam.PCPPLC)connParam;
                    namedStruct.jet32Interface = JET32INTERFACEDotNet.eJet32PCPPLC;
                    namedStruct.connectParam.dwBaudrate = (uint)ppbus.Baudrate;
                    namedStruct.nInterfaceNo = ppbus.Number;
                    namedStruct.wPortAddress = Convert.ToUInt16(ppbus.Port);
                }

                // Set for every subtype; the nested connectParam gets its own dwSize because it is
                // a separate size-prefixed struct.
                namedStruct.nControllerType = connParam.ControllerType;
                namedStruct.connectParam.dwTimeout = (uint)connParam.Timeout;
                namedStruct.connectParam.dwSize = (uint)Marshal.SizeOf(namedStruct.connectParam);
                namedStruct.connectParam.bForceOldProtocol = Convert.ToInt32(connParam.OldProtocol);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(string.Format("*** Error in interface parameter. {0}",
                    ex.StackTrace));
            }

            return namedStruct;
        }

        /// <summary>
        /// A null axis yields slot, module and slave numbers of 0.
        /// </summary>
        private static EXTENSIONINFODotNet CreateExtensionInfo(IAxis axis)
        {
            EXTENSIONINFODotNet namedStruct = new EXTENSIONINFODotNet();
            namedStruct.dwStructSize = (uint)Marshal.SizeOf(namedStruct);
            namedStruct.nSlotNumber = axis == null ? 0 : axis.BoardNumber;
            namedStruct.nModuleNumber = axis == null ? 0 : axis.ModuleNumber;
            namedStruct.nSlaveNumber = axis == null ? 0 : axis.SlaveNumber;
            return namedStruct;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Opens a temporary connection, asks the library for the STX program file and disconnects;
        /// returns "???" when connecting or the query fails. Semicolons become backslashes and then
        /// every backslash becomes a slash, so "a;b\c" returns "a/b/c".
        /// </summary>
        public static string GetStxProgramName(JetConnectionParam connectionParam)
        {
            string stxProgramName = "???";
            INTERFACEPARAMWDotNet netConnectionParamW = CreateInterfaceParam(connectionParam);
            IConnectionService connService = ServiceProvider.Get<IConnectionService>();
            var connection = new ConnectionJet32(netConnectionParamW);
            if (connService.Connect(connection) != 0)
            {
                StringBuilder buffer = new StringBuilder(255);
                if (Jet32GetSTXProgramFileW(connection.Jet32Handle, buffer, 255) != 0)
                {
                    stxProgramName = buffer.ToString();
                    stxProgramName = stxProgramName.Replace(';', '\\');
                    stxProgramName = stxProgramName.Replace('\\', '/');
                }

                connService.Disconnect(connection);
            }

            return stxProgramName;
        }

        /// <summary>
        /// Uses a temporary connection and reports running when bit 0 of the program status word is
        /// set: 0x0003 is running, 0x0002 is not. A failed connect or status query yields false.
        /// </summary>
        public static bool IsProgamRunning(JetConnectionParam connectionParam)
        {
            bool isRunning = false;

            INTERFACEPARAMWDotNet param = CreateInterfaceParam(connectionParam);

            IConnectionService connService = ServiceProvider.Get<IConnectionService>();
            var connection = new ConnectionJet32(param);

            if (connService.Connect(connection) != 0)
            {
                ushort programStatus = 0;
                if (Jet32ProgramStatus(connection.Jet32Handle, ref programStatus) != 0)
                {
                    isRunning = (programStatus & 1) != 0;
                }

                connService.Disconnect(connection);
            }

            return isRunning;
        }

        /// <summary>
        /// Throws ArgumentException on null. Otherwise connects an adapter from Get, reads register
        /// 108015u as int and maps it onto ModeSelector. Any failure, including the IOException
        /// ReadValue throws when the connection did not open, is rethrown wrapped in the mode
        /// selector error message. The adapter is disconnected in every case, and a disconnect
        /// failure is only traced.
        /// </summary>
        public static ModeSelector GetModeSelector(JetConnectionParam connParam)
        {
            ModeSelector mode = ModeSelector.NotAvailable;

            if (connParam == null)
            {
                throw new ArgumentException("Connection parameter must not be null");
            }

            var device = Get(connParam);
            try
            {
                device.Connect();

                int registerValue = device.Register.ReadValue<int>(108015u);
                if (Enum.IsDefined(typeof(ModeSelector), registerValue))
                {
                    mode = (ModeSelector)Enum.ToObject(typeof(ModeSelector), registerValue);
                }
            }
            catch (Exception e)
            {
                throw new Exception(Resources.ErrorMsg_FailedToReadModeSelector, e);
            }
            finally
            {
                try
                {
                    device.Disconnect();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Jet32Adapter.GetModeSelector(): failed to disconnect\n" + e);
                }
            }

            return mode;
        }

        /// <summary>
        /// Connects temporarily, reads extended memory usage into a size-prefixed struct and builds
        /// StxMemoryUsageInfo from it; the disconnect runs even if building throws. A failed
        /// connect throws Jet32Exception with the last library error and its description.
        /// </summary>
        public static StxMemoryUsageInfo GetStxMemoryUsageInfo(JetConnectionParam connectionParam)
        {
            INTERFACEPARAMWDotNet netConnectionParamW = CreateInterfaceParam(connectionParam);
            IConnectionService connService = ServiceProvider.Get<IConnectionService>();
            var connection = new ConnectionJet32(netConnectionParamW);
            StxMemoryUsageInfo memoryUsageInfo;

            if (connService.Connect(connection) != 0)
            {
                try
                {
                    var memUsedStruct = new STXMEMSIZEUSEDDotNet();
                    memUsedStruct.dwStructSize = (uint)Marshal.SizeOf(memUsedStruct);
                    Jet32GetMemorySizeUsedEx(connection.Jet32Handle, 0, ref memUsedStruct);
                    memoryUsageInfo = new StxMemoryUsageInfo(memUsedStruct);
                }
                finally
                {
                    connService.Disconnect(connection);
                }
            }
            else
            {
                // If reading the last error or its description throws, the exception still carries
                // this initial code and an empty description.
                uint connectError = 99999999;
                string error = string.Empty;
                try
                {
                    connectError = Jet32GetLastError();
                    error = GetJet32ErrorMessage(connectError);
                }
                catch
                {
                }

                throw new Jet32Exception(Resources.ErrorMsg_ConnectionFailure, connectError, error);
            }

            return memoryUsageInfo;
        }

        /// <summary>
        /// Detects over Ethernet using an Ethernet parameter built from 254 and the given address.
        /// </summary>
        public static ControllerDetectionInfo DetectController(IPAddress ipAddress)
        {
            return DetectController(new JetConnectionParam.Ethernet(254, ipAddress));
        }

        /// <summary>
        /// Connects once to read identification data from the connection info and returns it as
        /// ControllerDetectionInfo. A failed connect throws Jet32Exception with the library's error
        /// description. The finally disconnects whenever a handle was obtained and swallows
        /// disconnect errors, so the original result or exception is what the caller sees.
        /// </summary>
        public static ControllerDetectionInfo DetectController(JetConnectionParam connectionParam, bool forcePcom = false)
        {
            INTERFACEPARAMWDotNet netConnectionParamW = CreateInterfaceParam(connectionParam, forcePcom);
            IConnectionService connService = ServiceProvider.Get<IConnectionService>();
            var connection = new ConnectionJet32(netConnectionParamW);
            try
            {
                if (connService.Connect(connection) == 0)
                {
                    uint error = Jet32GetLastError();
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.EnsureCapacity(1024);
                    Jet32GetErrorDescriptionW(error, stringBuilder);
                    throw new Jet32Exception(stringBuilder.ToString(), error);
                }

                return new ControllerDetectionInfo(connection.ConnectionInfo.ControllerId,
                    (ushort)connection.ConnectionInfo.ControllerOption,
                    (ushort)connection.ConnectionInfo.ControllerOsVersion,
                    (ushort)connection.ConnectionInfo.BranchOsVersion, (byte)connection.ConnectionInfo.Features);
            }
            finally
            {
                if (connection.Jet32Handle != 0)
                {
                    try
                    {
                        connService.Disconnect(connection);
                    }
                    catch (Exception)
                    {
                        // ignore exceptions during cleanup
                    }
                }
            }
        }

        /// <summary>
        /// Connects with a 10-second timeout and TCP forced on, switching CAN and STX interfaces to
        /// the IP interface first, then runs the native OS download of osFile with the given
        /// extension info and optional dialog. A failed connect and a failed download both throw
        /// IOException, the latter with the library's error description. The connection is closed
        /// whenever a handle was obtained.
        /// </summary>
        public static void UpdateOs(JetConnectionParam connectionParam, EXTENSIONINFODotNet extensionInfo,
            FileInfo osFile,
            bool showDialog, bool closeDialogAtCompletion, Jet32TransferCallbackProc callbackProc = null)
        {
            var netConnectionParamW = CreateInterfaceParam(connectionParam);
            netConnectionParamW.connectParam.dwTimeout = 10 * 1000; // 10 seconds
            netConnectionParamW.bUseTcpIp = 1;

            if (netConnectionParamW.jet32Interface == JET32INTERFACEDotNet.eJet32JetCAN ||
                netConnectionParamW.jet32Interface == JET32INTERFACEDotNet.eJet32JetCANSTX ||
                netConnectionParamW.jet32Interface == JET32INTERFACEDotNet.eJet32JetSTX)
            {
                netConnectionParamW.jet32Interface = JET32INTERFACEDotNet.eJet32JetIP;
            }

            var connService = ServiceProvider.Get<IConnectionService>();
            var connection = new ConnectionJet32(netConnectionParamW);
            try
            {
                if (connService.Connect(connection) != 0)
                {
                    // CLOSE_DIALOG_AT_COMPLETION (2) is the only flag passed; otherwise the flag
                    // word is 0.
                    JetProgramTransferFlags flags = closeDialogAtCompletion
                        ? JetProgramTransferFlags.CLOSE_DIALOG_AT_COMPLETION
                        : 0;
                    if (Jet32OSDownloadExW(connection.Jet32Handle, osFile.FullName, 0, showDialog ? 1 : 0, (uint) flags,
                            ref extensionInfo, callbackProc, IntPtr.Zero) == 0)
                    {
                        throw new IOException(GetJet32ErrorMessage(Jet32GetLastError()));
                    }
                }
                else
                {
                    throw new IOException(Resources.OsUpdateConnectionFailed);
                }
            }
            finally
            {
                if (connection.Jet32Handle != 0)
                {
                    connService.Disconnect(connection);
                }
            }
        }

        /// <summary>
        /// When set, Get creates instances of this type by reflection instead of Jet32Adapter; the
        /// type needs a public constructor taking one JetConnectionParam.
        /// </summary>
        private static Type Jet32AdapterType { get; set; }

        /// <summary>
        /// Each Get call returns a new adapter for the parameter, so code that must share one
        /// connection has to share the returned object.
        /// </summary>
        public static IJet32Adapter Get(IBusNode controller)
        {
            return Get(controller.ConnectionParam, Mode.Shared);
        }

        public static IJet32Adapter Get(JetConnectionParam connectionParameter)
        {
            return Get(connectionParameter, Mode.Shared);
        }

        private static IJet32Adapter Get(JetConnectionParam connectionParameter, Mode mode)
        {
            if (Jet32AdapterType == null)
            {
                return new Jet32Adapter(connectionParameter);
            }

            return
                (IJet32Adapter)
                    Activator.CreateInstance(
                        Jet32AdapterType, connectionParameter);
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Stores the parameter, starts in Closed and creates the update and license managers; _rpc
        /// is set only for controller types whose Motion.MC reports support. ConnectionInfo holds
        /// the parameter's text for error messages and traces.
        /// </summary>
        private Jet32Adapter(JetConnectionParam connectionParameter)
        {
            ConnectionParameter = connectionParameter;
            ConnectionInfo = (connectionParameter != null)
                ? connectionParameter.ToString()
                : "-- missing connection parameters --";

            _connectionState = JetConnectionState.Closed;

            _updateGroupManager = new UpdateGroupManager(this);
            _rpc = IsRpcSupported(connectionParameter.ControllerType) ? this : null;
            _licMgr = new HardwareLicenses.LicenseManager(connectionParameter);

            Trace.WriteLineIf(TraceUpdate, string.Format("### Creating Jet32Adapter #{0}", this._id));
        }

        #endregion

        #region private functions

        private bool Ping()
        {
            bool pingable = false;
            string message = string.Empty;

            try
            {
                JetConnectionParam.Ethernet ethernet = ConnectionParameter as JetConnectionParam.Ethernet;
                if (ethernet != null)
                {
                    var ip = ethernet.IP.ToString();
                    Jet32Utilities.Ping(ethernet.IP, 2, 500);
                    pingable = true;
                }
            }
            catch (Exception)
            {
            }

            return pingable;
        }

        public bool IsSimulation => false;

        /// <summary>
        /// Private backing event; the public ConnectionStateChanged forwards add and remove to it.
        /// </summary>
        private event EventHandler _eveConnectionStateChanged;

        public event EventHandler ConnectionStateChanged
        {
            add
            {
                _eveConnectionStateChanged += value;
            }
            remove
            {
                _eveConnectionStateChanged -= value;
            }
        }

        /// <summary>
        /// An unknown controller ID gives false, so the adapter gets no RPC interface.
        /// </summary>
        private static bool IsRpcSupported(int ctrlID)
        {
            var details = ControllerType.Get(ctrlID);
            return details != null && details.Motion.MC.IsSupported;
        }

        /// <summary>
        /// A throwing handler is caught and traced as a warning; handlers after it in the
        /// invocation list do not run, but the caller continues.
        /// </summary>
        private void RaiseConnectionStateChangedEvent()
        {
            if (_eveConnectionStateChanged != null)
            {
                var args = EventArgs.Empty;
                try
                {
                    _eveConnectionStateChanged(this, args);
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("Jet32Adapter: OnConnectionStateChanged caused exception: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Broken counts as not disconnected, so the update loop keeps running and retrying while
        /// the connection is broken.
        /// </summary>
        private bool IsDisconnected => ConnectionState == JetConnectionState.Closed;

        /// <summary>
        /// Reads the library's last error first, before any other call can replace it, and returns
        /// it for the caller's exception. It marks the state Broken when there is no connection
        /// object while the state is not Closed, or when an Open connection reports IsBroken. The
        /// change event is then raised on a thread-pool thread after a 500 ms pause.
        /// </summary>
        private uint CheckConnectionBroken()
        {
            var connectError = Jet32GetLastError();

            if ((_connection == null && ConnectionState != JetConnectionState.Closed) ||
                (_connection != null && _connection.IsBroken() && ConnectionState == JetConnectionState.Open))
            {
                _connectionState = JetConnectionState.Broken;

                ThreadPool.QueueUserWorkItem((obj) =>
                {
                    try
                    {
                        Thread.Sleep(500);
                    }
                    catch(Exception) {}
                    RaiseConnectionStateChangedEvent();
                });
            }

            return connectError;
        }

        /// <summary>
        /// Fills a buffer of 1024 characters with the library's description of the code.
        /// </summary>
        private static string GetJet32ErrorMessage(uint jet32ErrCode)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.EnsureCapacity(1024);
            Jet32GetErrorDescriptionW(jet32ErrCode, stringBuilder);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Guard run before most native calls. Closed throws IOException at once. Broken runs a
        /// reconnect through SyncUtilities with the 500 ms span; if the state is still Broken
        /// afterwards the call throws, and if it became Open the caller proceeds on the new handle.
        /// Open passes through.
        /// </summary>
        private void CheckConnectionState()
        {
            if (ConnectionState == JetConnectionState.Closed)
            {
                throw new IOException(string.Format("Connection is not open. {0}", this.ConnectionInfo));
            }
            else if (ConnectionState == JetConnectionState.Broken)
            {
                Action action = () => Connect(true);
                SyncUtilities.ExecuteSynchronized(this, SyncUtilities.TimeSpan500ms, action);
                if (ConnectionState == JetConnectionState.Broken)
                {
                    Trace.WriteLine("--- CheckConnectionState: Reconnection failed");
                    throw new IOException(string.Format("Connection broken. {0}", this.ConnectionInfo));
                }
            }
        }

        public bool IsMcRpcSupported { get; private set; }

        /// <summary>
        /// Called on each successful Connect after _connection is set, because ConnectInfo reads
        /// the new connection's controller ID and OS version.
        /// </summary>
        private void UpdateMcRpcSupported()
        {
            ControllerID ctrlId = (ControllerID)ConnectInfo.ControllerId;
            Version osVersion = ConnectInfo.OsVersion;
            IsMcRpcSupported = this._rpc != null && Jet32Utilities.IsRpcSupported(ctrlId, osVersion);
        }

        #endregion

        #region IJet32Adapter Members

        public JetConnectionParam ConnectionParameter { get; private set; }

        private string ConnectionInfo { get; set; }

        /// <summary>
        /// The setter raises ConnectionStateChanged only on an actual change, so Connect's two
        /// Broken assignments on a failed attempt raise it once.
        /// </summary>
        public JetConnectionState ConnectionState
        {
            get { return this._connectionState; }
            private set
            {
                if (_connectionState != value)
                {
                    try
                    {
                        _connectionState = value;
                        RaiseConnectionStateChangedEvent();
                    }
                    catch (Exception)
                    {
                        // eat all Exceptions that might be thrown by _eveConnectionStateChanged event handler;
                        // nobody should be surpised if Connect()/Disconnect() result in Exceptions
                    }
                }
            }
        }

        /// <summary>
        /// Raised by Connect only after a successful reconnect from Broken, with null sender and
        /// arguments.
        /// </summary>
        public event EventHandler Reconnected;

        public IJet32Rpc RPC => _rpc;

        public IJet32LicenseManager LicenseManager => _licMgr;

        public IJet32CyclicUpdate CyclicUpdate => this;

        /// <summary>
        /// Created on first access and kept; it receives this adapter as its connection.
        /// </summary>
        public IJet32EtherCat EtherCat
        {
            get
            {
                if (_etherCat == null)
                {
                    _etherCat = new Jet32EtherCat(this);
                }

                return _etherCat;
            }
        }

        public override string ToString()
        {
            return string.Format("Jet32Adapter ({0}) - {1}", _id, this.ConnectionInfo);
        }

        #endregion

        /// <summary>
        /// Runs Connect on a pool thread and reports the outcome to resultAction. The first caller
        /// sets IsRunningConnectAsync; callers arriving while it is set add their action under the
        /// list lock and return. After Connect, the task adds its own action, calls each queued
        /// action with succeeded when the state is Open and failed otherwise, clears the list and
        /// resets the flag.
        /// </summary>
        public void ConnectAsync(Action<ConnectResult> resultAction = null)
        {
            if (IsRunningConnectAsync)
            {
                lock (PendingConnectResultActions)
                {
                    if (IsRunningConnectAsync)
                    {
                        if (resultAction != null)
                        {
                            PendingConnectResultActions.Add(resultAction);
                        }

                        return; // someone else is already working on it
                    }
                }
            }

            IsRunningConnectAsync = true;

            Task.Run(() =>
            {
                try
                {
                    Connect();

                    lock (PendingConnectResultActions)
                    {
                        if (resultAction != null)
                        {
                            PendingConnectResultActions.Add(resultAction);
                        }

                        foreach (var ra in PendingConnectResultActions)
                        {
                            ra(ConnectionState == JetConnectionState.Open
                                ? ConnectResult.succeeded
                                : ConnectResult.failed);
                        }

                        PendingConnectResultActions.Clear();
                        IsRunningConnectAsync = false;
                    }
                }
                finally
                {
                    IsRunningConnectAsync = false;
                }
            });
        }

        public void Connect()
        {
            Connect(false);
        }

        /// <summary>
        /// Returns at once when Open, checking before and after taking _syncConnect. A reconnect
        /// proceeds only from Broken, so it never reopens a connection that Disconnect closed.
        /// </summary>
        private void Connect(bool isReconnect)
        {
            if (ConnectionState == JetConnectionState.Open)
            {
                return;
            }

            lock (_syncConnect)
            {
                if (ConnectionState == JetConnectionState.Open)
                {
                    return;
                }

                if (isReconnect && ConnectionState != JetConnectionState.Broken)
                {
                    return;
                }

                // The state stays Broken while the attempt runs, so other threads do not see the
                // connection as Open, and it remains Broken if the attempt fails.
                ConnectionState = JetConnectionState.Broken;

                INTERFACEPARAMWDotNet netConnectionParamW = CreateInterfaceParam(ConnectionParameter);
                IConnectionService connService = ServiceProvider.Get<IConnectionService>();

                // Retries only while the library reports JET32_ERR_IP_TRYING_TO_CONNECT, up to 10
                // attempts, sleeping Timeout/10 ms between them. Example: Timeout 3000 sleeps 300
                // ms, so busy retries wait up to about 3 s. Any other outcome stores the
                // connection object, connected or not, and leaves the loop.
                const int MaxNumberBusyRetries = 10;
                var numberBusyRetries = MaxNumberBusyRetries;
                var connected = false;
                while (numberBusyRetries > 0)
                {
                    ConnectionJet32 connection = new ConnectionJet32(netConnectionParamW);
                    connected = connService.Connect(connection) != 0;
                    if (connected || Jet32GetLastError() != (uint) Jet32Error.JET32_ERR_IP_TRYING_TO_CONNECT)
                    {
                        _connection = connection;
                        break;
                    }
                    else
                    {
                        --numberBusyRetries;

                        Thread.Sleep(ConnectionParameter.Timeout / 10);
                    }
                }

                // The Context is rebuilt from the handle and reads the controller's memory
                // mapping.
                if (_connection != null)
                {
                    _context = new Context(_connection.Jet32Handle, 0, 0);
                    _context.GetMemoryMapping();
                }

                if (_rpc != null)
                {
                    InitializeRpc();
                }

                if (connected)
                {
                    UpdateMcRpcSupported();
                    ConnectionState = JetConnectionState.Open;
                    if (isReconnect)
                    {
                        Reconnected?.Invoke(null, null);
                    }
                }
                else
                {
                    try
                    {
                        GetJet32ErrorMessage(Jet32GetLastError());
                    }
                    catch
                    {
                    }

                    ConnectionState = JetConnectionState.Broken;
                }

                // Runs after every attempt; a thread starts only if none is running, the state is
                // not Closed and at least one group is registered.
                _updateGroupManager.StartUpdateLoop();
            }
        }

        /// <summary>
        /// Closes the connection unless it is already Closed, re-checking under _syncConnect. When
        /// the service reports failure, the library's connect status is queried and a warning
        /// traced if the handle still counts as connected. RPC is uninitialized only when a handle
        /// existed. On a normal return the state ends Closed, which stops the update loop at its
        /// next check.
        /// </summary>
        public void Disconnect()
        {
            if (ConnectionState == JetConnectionState.Closed)
            {
                return;
            }

            lock (_syncConnect)
            {
                if (ConnectionState == JetConnectionState.Closed)
                {
                    return;
                }

                if (_connection != null && _connection.Jet32Handle != 0)
                {
                    IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();
                    if (connectionService.Disconnect(_connection) == 0)
                    {
                        bool connection = _connection != null &&
                                          Jet32ConnectStatus(_connection.Jet32Handle) != 0;
                        if (connection)
                        {
                            Trace.TraceWarning(string.Format("Disconnecting failed for {0}. Connected: {1}",
                                this.ConnectionInfo, connection));
                        }
                    }

                    _connection = null;

                    if (_rpc != null)
                    {
                        UninitializeRpc();
                    }
                }

                _connection = null;
                ConnectionState = JetConnectionState.Closed;
            }
        }

        /// <summary>
        /// Ethernet only: detects the controller at the configured IP over a separate temporary
        /// connection and throws IOException when its type differs from the expected
        /// ControllerInfo, naming both, with "???" for an unknown device.
        /// </summary>
        public void TestCommunication()
        {
            JetConnectionParam.Ethernet ethernet = ConnectionParameter as JetConnectionParam.Ethernet;
            if (ethernet == null)
                throw new IOException("IP address missing.");

            var deviceCtrlType = DetectController(ethernet.IP).ControllerType;
            if (!Equals(ethernet.ControllerInfo, deviceCtrlType))
            {
                string targetCtrlName = ethernet.ControllerInfo == null
                    ? Convert.ToString(ethernet.ControllerType)
                    : ethernet.ControllerInfo.DisplayName;
                string deviceCtrlName = deviceCtrlType == null ? "???" : deviceCtrlType.DisplayName;
                throw new IOException(string.Format("IP {0}: {1} expected, but {2} found.", ethernet.IP, targetCtrlName,
                    deviceCtrlName));
            }
        }

        /// <summary>
        /// Calls Connect and, if the state is then Open, disconnects and returns true, which also
        /// closes a connection that was open before the call. A failed connect returns false and
        /// leaves the state Broken.
        /// </summary>
        public bool TestConnection()
        {
            Connect();
            if (ConnectionState == JetConnectionState.Open)
            {
                Disconnect();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Downloads the local license file into the controller's /System directory under the same
        /// name.
        /// </summary>
        public void InstallLicenseFile(FileInfo licenseFile)
        {
            FileSystem.Download(licenseFile, "/System/" + licenseFile.Name);
        }

        /// <summary>
        /// Queries license entries one per call, at most 100: the first request passes option ID 1
        /// and each later one 0, and the library fills the struct. The loop ends at the first entry
        /// with ID 0, value 0 and an empty name. A log of every raw response is built and written
        /// to a fixed local file only when licensing evaluation is enabled. Needs a prior Connect,
        /// since _connection is dereferenced.
        /// </summary>
        public IEnumerable<LicenseInfo> GetAvailableLicenses()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("------- {0} -------", DateTime.Now.ToLongDateString()));

            const int MAX_ITEM_COUNT = 100;

            IList<LicenseInfo> licenses = new List<LicenseInfo>();
            for (int idxItem = 0; idxItem < MAX_ITEM_COUNT; idxItem++)
            {
                var softLockInfo = new JET32LICENSEINFODotNet
                {
                    lOptionID = idxItem == 0 ? 1 : 0
                };
                int lLastOptID = softLockInfo.lOptionID;
                Jet32GetLicenseInfo(_connection.Jet32Handle, ref softLockInfo);

                sb.AppendLine(string.Format("AutoInc={0} => OptID={1}, Value1={2}, Name={3}, IsValid={4}",
                    lLastOptID, softLockInfo.lOptionID, softLockInfo.lValue1, softLockInfo.szOptionName,
                    softLockInfo.ul32Valid != 0));

                if (softLockInfo.lOptionID == 0 && softLockInfo.lValue1 == 0 &&
                    string.IsNullOrEmpty(softLockInfo.szOptionName))
                {
                    // when we hit a zero id, then we're at the end.
                    break;
                }

                // Entries with a zero valid flag are logged but not returned.
                if (softLockInfo.ul32Valid > 0)
                {
                    var license = new LicenseInfo(softLockInfo.lOptionID, softLockInfo.szOptionName,
                        softLockInfo.lValue1);
                    licenses.Add(license);
                }
            }

            if (SpecialOptions.Eval.IsLicensingEnabled)
            {
                File.WriteAllText(@"C:\JetSym_LicInfo.log", sb.ToString());
            }

            return licenses;
        }

        /// <summary>
        /// Tests only the name without extension against regExFileName, after any directory part is
        /// dropped. Example: "prog-1.stx" tests "prog-1" and passes; "a+b.txt" tests "a+b" and
        /// fails; null, "" and ".stx", whose name part is empty, all fail.
        /// </summary>
        public bool IsValidFileName(string filename)
        {
            bool isValid = false;
            if (!String.IsNullOrEmpty(filename))
            {
                var empty = Path.GetFileNameWithoutExtension(filename);
                isValid = !String.IsNullOrEmpty(empty) && regExFileName.IsMatch(empty);
            }

            return isValid;
        }

        /// <summary>
        /// Asks the library whether the file exists, passing handle 0 when not connected. On
        /// failure, JET32_ERR_NOT_SUPPORTED falls back to Exists_ST and any other error throws
        /// Jet32Exception, after CheckConnectionBroken may have marked the connection Broken.
        /// </summary>
        public bool Exists(string remoteFile)
        {
            int result = 0;
            if (Jet32FileExists(_connection?.Jet32Handle ?? 0, remoteFile, ref result) == 0)
            {
                var error = CheckConnectionBroken();
                if (error == (uint)Jet32Error.JET32_ERR_NOT_SUPPORTED)
                {
                    result = Exists_ST(remoteFile) ? 1 : 0;
                }
                else
                {
                    throw new Jet32Exception(Resources.ErrorMsg_ConnectionFailure, error);
                }
            }

            return result > 0;
        }

        /// <summary>
        /// Returns the size reported by the library as a 32-bit value widened to ulong; a
        /// file-not-found code becomes FileNotFoundException and any other failure a
        /// Jet32Exception.
        /// </summary>
        public ulong GetFileSize(string remoteFile)
        {
            uint fileSize = 0;
            if (Jet32GetFileSize(_connection?.Jet32Handle ?? 0, remoteFile, ref fileSize) == 0)
            {
                var error = CheckConnectionBroken();
                if (error == (uint) Jet32Error.JET32_ERR_FILE_FILE_NOT_FOUND)
                {
                    throw new FileNotFoundException($"File '{remoteFile}' not found on controller's file system");
                }

                throw new Jet32Exception(Resources.ErrorMsg_ConnectionFailure, error);
            }

            return fileSize;
        }

        /// <summary>
        /// Fallback existence test: uploads the remote file into a temp file and counts it as
        /// existing only if the copy is non-empty, so an empty remote file reports false. Upload
        /// maps not-found codes to FileNotFoundException, which gives false here; other failures
        /// become IOException. The temp file is deleted if present.
        /// </summary>
        private bool Exists_ST(string remoteFile)
        {
            bool exists = false;

            var tmpFile = new FileInfo(Path.GetTempFileName());
            try
            {
                this.Upload(remoteFile, tmpFile);
                exists = tmpFile.Exists && tmpFile.Length > 0;
            }
            catch (FileNotFoundException)
            {
                exists = false;
            }
            catch (Exception)
            {
                throw new IOException(Resources.ErrorMsg_ConnectionFailure);
            }
            finally
            {
                if (tmpFile.Exists)
                {
                    tmpFile.Delete();
                }
            }

            return exists;
        }

        /// <summary>
        /// Reports the files in order; an exception from Exists stops the loop and leaves later
        /// files unreported.
        /// </summary>
        public void Exists(IEnumerable<string> remoteFiles, Action<string, bool> progressCallback)
        {
            foreach (var remoteFile in remoteFiles)
            {
                bool exists = Exists(remoteFile);
                progressCallback(remoteFile, exists);
            }
        }

        /// <summary>
        /// Returns the library's success flag without running CheckConnectionState; needs a prior
        /// Connect since _connection is dereferenced.
        /// </summary>
        public bool Delete(string remoteFile)
        {
            return Jet32DeleteFTPFileW(_connection.Jet32Handle, remoteFile, 1, 4U) != 0;
        }

        /// <summary>
        /// Sends a local file to the remote path. Names passing IsValidFileName get flags
        /// 4|256|2048|16 = 2324, others 4|16 = 20. On failure, FTP open, transfer and set-directory
        /// errors throw at once. An illegal-characters error retries from a copy at a path from
        /// Path.GetTempFileName, so only the local path changes. If the result is still 0
        /// afterwards, including for unlisted errors, a generic download Jet32Exception is thrown.
        /// </summary>
        public void Download(FileInfo localFile, string remoteFile)
        {
            CheckConnectionState();

            Jet32TransferCallbackProc progressCallback = new Jet32TransferCallbackProc(FileTransferCallback);

            Jet32FtpFlag flags = IsValidFileName(remoteFile)
                ? (Jet32FtpFlag.FTP_FLAG_NO_LOWERCASE | Jet32FtpFlag.FTP_FLAG_ALLOW_ALL_FNAMES | Jet32FtpFlag.FTP_FLAG_NO_DEFAULT_EXTENSION)
                : Jet32FtpFlag.FTP_FLAG_NO_LOWERCASE;
            flags |= Jet32FtpFlag.FTP_FLAG_DLG_TOPMOST;
            var result = Jet32DownloadFTPFileW(_connection.Jet32Handle, localFile.FullName, remoteFile, 0, (uint) flags,
                progressCallback, IntPtr.Zero);
            if (result == 0)
            {
                uint error = CheckConnectionBroken();
                Trace.WriteLine(string.Format("Download failed ({0})",
                    string.Format(Resources.ErrorMsg_Jet32Error, error)));

                switch (error)
                {
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_OPEN_FAILED:
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_TRANSFER:
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_SETDIR:
                        throw new Jet32Exception(Resources.ErrorMsg_ConnectionFailure, error);
                    case (uint)Jet32Error.JET32_ERR_ILLEGAL_CHARACTERS:
                        string tempLocalFile = null;
                        try
                        {
                            tempLocalFile = Path.GetTempFileName();
                            File.Copy(localFile.FullName, tempLocalFile, true);
                            // The retry's result replaces result; a failing copy or retry is
                            // traced, and the check after the switch then throws.
                            result = Jet32DownloadFTPFileW(_connection.Jet32Handle, tempLocalFile, remoteFile, 0,
                                (uint) flags, progressCallback, IntPtr.Zero);
                        }
                        catch (Exception exception)
                        {
                            Trace.TraceWarning(string.Format("Download failed for temp file {0} (instead of {1}).\n{2}",
                                tempLocalFile, localFile.FullName, exception));
                        }
                        finally
                        {
                            if (tempLocalFile != null)
                            {
                                try
                                {
                                    File.Delete(tempLocalFile);
                                }
                                catch (Exception)
                                {
                                    Trace.TraceWarning("Download: deleting tmp file failed: " + tempLocalFile);
                                }
                            }
                        }

                        break;
                }
            }

            if (result == 0)
            {
                uint error = CheckConnectionBroken();
                throw new Jet32Exception(
                    string.Format(Resources.ErrorMsg_DownloadFailed, localFile.FullName, remoteFile), error);
            }
        }

        /// <summary>
        /// Fetches the remote file into localFile with the same flag choice as Download. Besides
        /// the immediate FTP errors and the illegal-characters retry, the not-found family of codes
        /// throws FileNotFoundException, which Exists_ST relies on. Any failure left after the
        /// switch throws a generic upload Jet32Exception.
        /// </summary>
        public void Upload(string remoteFile, FileInfo localFile)
        {
            Stopwatch sw = new Stopwatch();
            if (PerformanceLoggingEnabled) sw.Start();

            CheckConnectionState();

            Jet32TransferCallbackProc progressCallback = new Jet32TransferCallbackProc(FileTransferCallback);

            Jet32FtpFlag flags = IsValidFileName(remoteFile)
                ? (Jet32FtpFlag.FTP_FLAG_NO_LOWERCASE | Jet32FtpFlag.FTP_FLAG_ALLOW_ALL_FNAMES | Jet32FtpFlag.FTP_FLAG_NO_DEFAULT_EXTENSION)
                : Jet32FtpFlag.FTP_FLAG_NO_LOWERCASE;
            flags |= Jet32FtpFlag.FTP_FLAG_DLG_TOPMOST;
            var result = Jet32UploadFTPFileW(_connection.Jet32Handle, localFile.FullName, remoteFile, 0, (uint) flags,
                progressCallback, IntPtr.Zero);
            if (result == 0)
            {
                uint error = CheckConnectionBroken();
                Trace.WriteLine(string.Format("Upload failed ({0})",
                    string.Format(Resources.ErrorMsg_Jet32Error, error)));

                switch (error)
                {
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_OPEN_FAILED:
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_TRANSFER:
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_SETDIR:
                        throw new Jet32Exception(Resources.ErrorMsg_ConnectionFailure, error);
                    case (uint)Jet32Error.JET32_ERR_ILLEGAL_CHARACTERS:
                        string tempLocalFile = null;
                        try
                        {
                            tempLocalFile = Path.GetTempFileName();
                            // The retry writes into the temp file and then copies it over
                            // localFile; any exception here sets result to 0 so the final check
                            // throws.
                            result = Jet32UploadFTPFileW(_connection.Jet32Handle, tempLocalFile, remoteFile, 0,
                                (uint) flags, progressCallback, IntPtr.Zero);
                            File.Copy(tempLocalFile, localFile.FullName, true);
                        }
                        catch (Exception exception)
                        {
                            result = 0;
                            Trace.TraceWarning(string.Format("Upload failed for temp file {0} (instead of {1}).\n{2}",
                                tempLocalFile, localFile.FullName, exception));
                        }
                        finally
                        {
                            if (tempLocalFile != null)
                            {
                                try
                                {
                                    File.Delete(tempLocalFile);
                                }
                                catch (Exception)
                                {
                                    Trace.TraceWarning("Upload: deleting tmp file failed: " + tempLocalFile);
                                }
                            }
                        }

                        break;
                    case (uint)Jet32Error.JET32_REMOTE_FILE_DOES_NOT_EXIST_647:
                    case (uint)Jet32Error.JET32_ERR_PROG_FTP_FILENOTFOUND:
                    case (uint)Jet32Error.JET32_ERR_FTP_NOFILESTOTRANSFER:
                    case (uint)Jet32Error.JET32_ERR_FILE_PATH_NOT_FOUND:
                    case (uint)Jet32Error.JET32_ERR_FILE_FILE_NOT_FOUND:
                    case (uint)Jet32Error.JET32_ERR_FILE_OPEN_FILE_FAILED:
                        throw new FileNotFoundException(remoteFile);
                }
            }

            if (result == 0)
            {
                uint error = CheckConnectionBroken();
                throw new Jet32Exception(
                    string.Format(Resources.ErrorMsg_UploadFailed, remoteFile, localFile.FullName), error);
            }
        }

        /// <summary>
        /// Progress callback for single-file transfers; answering 1 keeps the transfer going.
        /// </summary>
        private int FileTransferCallback(int hInterface, int nStatus, IntPtr lpData, IntPtr lpParam)
        {
            return 1;
        }

        /// <summary>
        /// Downloads the whole program with NO_START_PROGRAM | NO_VERSION_CHECK (1024 | 4096 =
        /// 5120), no progress callback and the given project name; failure throws Jet32Exception
        /// with the last error.
        /// </summary>
        public void DownloadWholeProgram(FileInfo execFile, string projectName)
        {
            CheckConnectionState();
            const uint flags =
                (uint)(JetProgramTransferFlags.NO_START_PROGRAM |
                       JetProgramTransferFlags.NO_VERSION_CHECK);

            int result = Jet32DownloadWholeProgramEx2W(_connection.Jet32Handle, execFile.FullName, 0, 0, flags, null,
                IntPtr.Zero, projectName);
            if (result == 0)
            {
                uint error = CheckConnectionBroken();
                Trace.WriteLine(string.Format("Jet32DownloadWholeProgramEx2W failed ({0})",
                    string.Format(Resources.ErrorMsg_Jet32Error, error)));
                throw new Jet32Exception(
                    string.Format(Resources.ErrorMsg_DownloadFailed, execFile.FullName, projectName), error);
            }
        }

        public void Dowload(IEnumerable<FileTransferItem> downloadItems,
            FileTransferItem.StatusChanged statusChanged,
            FileTransferItem.CancellationPending cancellationPending)
        {
            TransferFiles(true, downloadItems.ToList(), statusChanged, cancellationPending);
        }

        public void Upload(IEnumerable<FileTransferItem> uploadItems,
            FileTransferItem.StatusChanged statusChanged,
            FileTransferItem.CancellationPending cancellationPending)
        {
            TransferFiles(false, uploadItems.ToList(), statusChanged, cancellationPending);
        }

        /// <summary>
        /// Transfers a list of files in one native call. An empty list returns without checking the
        /// connection. The handler gets a copy in the caller's order, while downloads hand the
        /// lists to the library reversed, with source and target lists kept index-aligned. Failures
        /// are mapped: no files to transfer counts as success, user abort becomes
        /// OperationCanceledException, FTP-level errors fall back to FtpTransferFiles and throw
        /// IOException unless it ends gracefully, and any other code throws IOException with the
        /// code in hex.
        /// </summary>
        private void TransferFiles(bool isDownload, List<FileTransferItem> transferItems,
            FileTransferItem.StatusChanged statusChanged,
            FileTransferItem.CancellationPending cancellationPending)
        {
            if (!transferItems.Any()) return;

            Stopwatch sw = new Stopwatch();
            if (PerformanceLoggingEnabled) sw.Start();

            CheckConnectionState();

            // The combined value is 3348; unlike single-file transfers, all names get the same
            // flags regardless of IsValidFileName.
            const uint flags =
                (uint)(Jet32FtpFlag.FTP_FLAG_NO_LOWERCASE | Jet32FtpFlag.FTP_FLAG_DLG_TOPMOST |
                       Jet32FtpFlag.FTP_FLAG_ALLOW_ALL_FNAMES | Jet32FtpFlag.FTP_FLAG_SKIP_NONEXISTING_FILE |
                       Jet32FtpFlag.FTP_FLAG_NO_DEFAULT_EXTENSION);

            var callbackHandler =
                new FileTransferCallbackHandler(isDownload, new List<FileTransferItem>(transferItems), statusChanged,
                    cancellationPending);
            Jet32TransferCallbackProc progressCallback =
                new Jet32TransferCallbackProc(callbackHandler.HandleFileTransferCallback);

            if (isDownload)
            {
                // Reverses the list in place; the handler's copy, taken just before, keeps the
                // original order.
                transferItems.Reverse();
            }

            // Source is the local path and target the remote path in both directions; the native
            // call chosen below decides which side is sent.
            var srcFiles = transferItems.ToList().Select(i => i.LocalFile.FullName).ToList();
            var tgtFiles = transferItems.ToList().Select(i => i.RemoteFile).ToList();

            try
            {
                bool result;
                if (isDownload)
                {
                    result = Jet32DownloadFTPFileList(_connection.Jet32Handle, srcFiles, tgtFiles,
                        false, flags, progressCallback, IntPtr.Zero);
                }
                else
                {
                    result = Jet32UploadFTPFileList(_connection.Jet32Handle, srcFiles, tgtFiles,
                        false, flags, progressCallback, IntPtr.Zero);
                }

                if (!result)
                {
                    uint error = CheckConnectionBroken();

                    switch (error)
                    {
                        case (uint)Jet32Error.JET32_ERR_FTP_NOFILESTOTRANSFER:
                            break;
                        case (uint)Jet32Error.JET32_ERR_USERABORT:
                            throw new OperationCanceledException(string.Format("{0} cancelled",
                                isDownload ? "Download" : "Upload"));
                        case (uint)Jet32Error.UNKNOWN_FTP_ERROR:
                        case (uint)Jet32Error.JET32_ERR_PROG_FTP_OPEN_FAILED:
                        case (uint)Jet32Error.JET32_ERR_PROG_FTP_TRANSFER:
                        case (uint)Jet32Error.JET32_ERR_PROG_FTP_SETDIR:
                            // The fallback uses a .NET FTP client and removes each finished or
                            // not-found item from the handler, so TransferCompleted does not flag
                            // them.
                            if (!FtpTransferFiles(isDownload, transferItems, callbackHandler, statusChanged,
                                cancellationPending))
                            {
                                throw new IOException(string.Format("{0} (0x{1:X8})",
                                    Resources.ErrorMsg_ConnectionFailure, error));
                            }
                            break;
                        default:
                            throw new IOException(string.Format("{0} (0x{1:X8})",
                                Resources.ErrorMsg_ConnectionFailure, error));
                    }
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception exception)
            {
                // Any failure other than cancellation marks every item still pending as Aborted
                // with the exception before rethrowing.
                Trace.WriteLine(exception);

                callbackHandler.TransferAborted(exception);

                throw;
            }

            if (PerformanceLoggingEnabled)
            {
                sw.Stop();
            }

            // Completes the current item and reports any item that never got a NewFile callback as
            // Unknown.
            callbackHandler.TransferCompleted();
        }

        #region IJet32CyclicUpdate Members

        /// <summary>
        /// The manager clamps the value to at least 50 ms.
        /// </summary>
        public int UpdateInterval
        {
            get { return this._updateGroupManager.UpdateInterval; }
            set { this._updateGroupManager.UpdateInterval = value; }
        }

        public void AddGroup(IJetUpdateGroup group)
        {
            this._updateGroupManager.AddGroup(group);
        }

        public void RemoveGroup(IJetUpdateGroup group)
        {
            this._updateGroupManager.RemoveGroup(group);
        }

        #endregion

        #region IJet32Register Members

        /// <summary>
        /// Dispatches on T: float and double use the float call, so a double holds only single
        /// precision; int, uint, short and ushort use the int call; enums read an int and parse its
        /// decimal text, which also accepts values without a named member; strings read into a
        /// 2000-character buffer. The final Convert.ChangeType throws OverflowException when the
        /// int does not fit T, e.g. -1 read as uint. Other types throw ArgumentException before any
        /// native call.
        /// </summary>
        public T ReadValue<T>(uint registerNo)
        {
            CheckConnectionState();

            // declare as lowest common denominator
            object value = null;
            int result = 0;
            if (IsFloatRegister<T>())
            {
                float val = 0;
                result = Jet32GetFloatRegister(_connection.Jet32Handle, registerNo, ref val);
                value = val;
            }
            else if (IsIntRegister<T>())
            {
                int val = 0;
                result = Jet32GetRegister(_connection.Jet32Handle, registerNo, ref val);
                value = val;
            }
            else if (typeof(T).IsEnum)
            {
                int val = 0;
                result = Jet32GetRegister(_connection.Jet32Handle, registerNo, ref val);
                value = (T)Enum.Parse(typeof(T), Convert.ToString(val));
            }
            else if (typeof(T) == typeof(string))
            {
                StringBuilder sb = new StringBuilder(2000);
                result = Jet32GetStringW(_connection.Jet32Handle, registerNo, 0, sb);
                value = sb.ToString();
            }
            else
            {
                throw new ArgumentException(string.Format("Unsupported data type: {0}.", typeof(T).Name));
            }

            if (result == 0)
            {
                string error = string.Format("Failed to read register {0}.", registerNo);
                uint connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Mirrors ReadValue: float and double go through Convert.ToSingle, integer kinds and enums
        /// through Convert.ToInt32, which throws OverflowException for a uint above 2,147,483,647,
        /// and strings through the string call. A zero result throws Jet32Exception with the last
        /// error.
        /// </summary>
        public void WriteValue<T>(uint registerNo, T value)
        {
            CheckConnectionState();

            var result = 0;
            if (IsFloatRegister<T>())
            {
                result = Jet32SetFloatRegister(_connection.Jet32Handle, registerNo, Convert.ToSingle(value));
            }
            else if (IsIntRegister<T>())
            {
                result = Jet32SetRegister(_connection.Jet32Handle, registerNo, Convert.ToInt32(value));
            }
            else if (typeof(T).IsEnum)
            {
                result = Jet32SetRegister(_connection.Jet32Handle, registerNo, Convert.ToInt32(value));
            }
            else if (typeof(T) == typeof(string))
            {
                result = Jet32SetStringW(_connection.Jet32Handle, registerNo, 0, Convert.ToString(value));
            }
            else
            {
                throw new ArgumentException(string.Format("Unsupported data type: {0}.", typeof(T).Name));
            }

            if (result == 0)
            {
                string error = string.Format("Failed to write register {0}.", registerNo);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }
        }

        /// <summary>
        /// Reads one register bit as a register-bit boolean, with the bit number narrowed to short;
        /// any positive result counts as set.
        /// </summary>
        public bool ReadBoolValue(uint registerNo, int bit)
        {
            CheckConnectionState();

            int value = 0;
            if (Jet32GetBoolEx(_connection.Jet32Handle, (int) JetBoolType.JET32_BT_REGBIT, registerNo, 0, 0, ref value,
                (short) bit) == 0)
            {
                string error = string.Format("Failed to read register {0} bit {1}.", registerNo, bit);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            return value > 0;
        }

        /// <summary>
        /// Reads an output as a boolean; any positive value counts as on.
        /// </summary>
        public bool ReadOutputValue(uint registerNo)
        {
            CheckConnectionState();

            int value = 0;
            if (Jet32GetBool(_connection.Jet32Handle, (int) JetBoolType.JET32_BT_OUT, registerNo, ref value, 0) == 0)
            {
                string error = string.Format("Failed to read output register {0}.", registerNo);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            return value > 0;
        }

        /// <summary>
        /// Writes 1 or 0 to the given register bit, with the bit number narrowed to ushort.
        /// </summary>
        public void WriteBoolValue(uint registerNo, int bit, bool value)
        {
            CheckConnectionState();

            if (Jet32SetBoolEx2(_connection.Jet32Handle, (int)JetBoolType.JET32_BT_REGBIT, registerNo, 0, 0, value ? 1 : 0,
                    (ushort)bit) == 0)
            {
                string error = string.Format("Failed to write register {0} bit {1}.", registerNo, bit);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }
        }

        public void WriteOutputValue(uint registerNo, bool value)
        {
            CheckConnectionState();

            if (Jet32SetBoolEx(_connection.Jet32Handle, (int) JetBoolType.JET32_BT_OUT, registerNo, 0, 0, value ? 1 : 0) == 0)
            {
                string error = string.Format("Failed to write output register {0}.", registerNo);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }
        }

        /// <summary>
        /// Reads count consecutive registers in one block call with the given block mode; count
        /// must be at least 1 because the first element is passed by reference. float and double
        /// read as float, integer kinds as int, and each element is converted to T with the same
        /// overflow rules as ReadValue. Enums and strings throw ArgumentException.
        /// </summary>
        public T[] ReadValues<T>(uint registerNo, int count, Jet32BlockMode blockMode)
        {
            CheckConnectionState();

            // declare as lowest common denominator
            Array values = null;
            int result = 0;
            if (IsFloatRegister<T>())
            {
                float[] vals = new float[count];
                result = Jet32GetFloatRegisterBlock(_connection.Jet32Handle, vals.Length, (int)blockMode, registerNo,
                    ref vals[0]);
                values = vals;
            }
            else if (IsIntRegister<T>())
            {
                int[] vals = new int[count];
                result = Jet32GetRegisterBlock(_connection.Jet32Handle, vals.Length, (int)blockMode, registerNo,
                    ref vals[0]);
                values = vals;
            }
            else
            {
                throw new ArgumentException(string.Format("Unsupported data type: {0}.", typeof(T).Name));
            }

            if (result == 0)
            {
                string error = string.Format("Failed to read register {0}.", registerNo);
                var connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            T[] converted = new T[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                converted[i] = (T)Convert.ChangeType(values.GetValue(i), typeof(T));
            }

            return converted;
        }

        /// <summary>
        /// Builds the inclusive index range and reads it through the index register. Example:
        /// idxFrom 3 and idxTo 5 give indices 3, 4, 5 and three write/read pairs; idxTo = idxFrom -
        /// 1 gives an empty result.
        /// </summary>
        public T[] ReadIndexedValues<T>(uint registerNoIndex, uint registerNoData, int idxFrom, int idxTo)
        {
            int[] indices = new int[1 + idxTo - idxFrom];
            for (int idx = idxFrom; idx <= idxTo; idx++)
            {
                indices[idx - idxFrom] = idx;
            }

            return ReadIndexedValues<T>(registerNoIndex, registerNoData, indices);
        }

        /// <summary>
        /// Writes each index to the index register and then reads the data register, so another
        /// writer of the index register between those two calls would change which value is read.
        /// </summary>
        private T[] ReadIndexedValues<T>(uint registerNoIndex, uint registerNoData, int[] indices)
        {
            T[] values = new T[indices.Length];

            for (int i = 0; i < indices.Length; i++)
            {
                WriteValue(registerNoIndex, indices[i]);
                values[i] = ReadValue<T>(registerNoData);
            }

            return values;
        }

        /// <summary>
        /// Used by ReadValue, WriteValue and ReadValues; long and ulong match neither test and so
        /// throw ArgumentException there.
        /// </summary>
        private static bool IsIntRegister<T>()
        {
            return typeof(T) == typeof(int) || typeof(T) == typeof(uint) || typeof(T) == typeof(short) ||
                   typeof(T) == typeof(ushort);
        }

        private static bool IsFloatRegister<T>()
        {
            return typeof(T) == typeof(float) || typeof(T) == typeof(double);
        }

        /// <summary>
        /// Bulk read of arbitrary register addresses used by the update loop; after
        /// CheckConnectionState passes, an empty list or a missing connection skips the native call
        /// and returns zeros.
        /// </summary>
        private int[] ReadInt(uint[] addressList)
        {
            CheckConnectionState();

            int[] values = new int[addressList.Length];
            if (addressList.Length > 0 && _connection != null && Jet32GetRegisters(_connection.Jet32Handle, addressList.Length, ref addressList[0], ref values[0]) == 0)
            {
                string error = string.Format("Failed to read registers.");
                uint connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            return values;
        }

        private float[] ReadFloat(uint[] addressList)
        {
            CheckConnectionState();

            float[] values = new float[addressList.Length];
            if (addressList.Length > 0 && _connection != null && Jet32GetFloatRegisters(_connection.Jet32Handle, addressList.Length,
                    ref addressList[0], ref values[0]) == 0)
            {
                string error = string.Format("Failed to read registers.");
                uint connectError = CheckConnectionBroken();
                throw new Jet32Exception(error, connectError);
            }

            return values;
        }

        /// <summary>
        /// Reads as float and widens, so the values keep single precision.
        /// </summary>
        private double[] ReadDouble(uint[] addressList)
        {
            return ReadFloat(addressList).Select(i => (double)i).ToArray();
        }

        #endregion

        /// <summary>
        /// Replaced on each Connect; before the first one it holds a zero handle.
        /// </summary>
        public Context Context
        {
            get { return this._context; }
        }


        #region IJet32Rpc

        /// <summary>
        /// RPC_PORT and RPC_IP are given to InitializeRpc, and RPC_IP is also passed as the address
        /// of each call.
        /// </summary>
        private const ushort RPC_PORT = 50100;
        private const uint RPC_IP = 0;
        /// <summary>
        /// Static, so native RPC calls from all adapters in the process run one at a time.
        /// </summary>
        private static readonly object syncRpc = new object();
        private static readonly bool TRACE_RPC_ERRORS = SpecialOptions.Eval.TraceRpcErrors;

        private void InitializeRpc()
        {
            Jet32InitializeRPCServer(RPC_PORT, RPC_IP);
        }

        private void UninitializeRpc()
        {
            Jet32UninitializeRPCServer();
        }

        /// <summary>
        /// Marshals the three payloads into unmanaged memory, fills the descriptor with target,
        /// interface and function numbers and the data struct with each payload's type descriptor
        /// and pointer, then calls the private overload with the 5000 ms timeout. In the finally
        /// only the output buffer is unmarshaled back into outData before all three are freed.
        /// Returns the remote result code; a failed call throws Jet32Exception, traced first when
        /// TraceRpcErrors is on.
        /// </summary>
        public int RemoteCall(RpcTarget rpcTarget, RpcData inData, RpcData outData, RpcData paramData)
        {
            int retval = 0;
            int resultCode = 0;

            var inParam = new UnmanagedRpcData(inData);
            var outParam = new UnmanagedRpcData(outData);
            var param = new UnmanagedRpcData(paramData);

            var rpcDescr = new JET32RPCDESCRDotNet();
            rpcDescr.dwStructSize = (uint) Marshal.SizeOf(rpcDescr);
            rpcDescr.lObjectInstance = rpcTarget.Target;
            rpcDescr.lInterfaceNumber = rpcTarget.Interface;
            rpcDescr.lFunctionNumber = rpcTarget.Function;

            var rpcData = new JET32RPCDATADotNet();
            rpcData.dwStructSize = (uint) Marshal.SizeOf(rpcData);
            rpcData.lpszInDataDescr = inParam.TypeDesc;
            rpcData.lpszOutDataDescr = outParam.TypeDesc;
            rpcData.lpszParamDataDescr = param.TypeDesc;
            rpcData.lpInData = inParam.DataPtr;
            rpcData.lpOutData = outParam.DataPtr;
            rpcData.lpParamData = param.DataPtr;

            try
            {
                const uint TIMEOUT = DEFAULT_TIMEOUT;
                RemoteCall(ref rpcDescr, ref rpcData, TIMEOUT, ref resultCode, RPC_IP, false, ref retval);
            }
            catch (Jet32Exception ex)
            {
                if (SpecialOptions.Eval.TraceRpcErrors)
                {
                    System.Diagnostics.Trace.TraceError(string.Format(
                        "RPC ErrorCode={0}, Target={1}, Interface={2}, Function={3}", ex.LastError,
                        rpcTarget.Target, rpcTarget.Interface, rpcTarget.Function));
                }

                throw;
            }
            finally
            {
                inParam.FreeMemory(false);
                outParam.FreeMemory(true);
                param.FreeMemory(false);
            }

            if (SpecialOptions.Eval.TraceRpcErrors && resultCode != 0)
            {
                System.Diagnostics.Trace.TraceError(string.Format(
                    "RPC ResultCode={0}, Target={1}, Interface={2}, Function={3}", resultCode, rpcTarget.Target,
                    rpcTarget.Interface, rpcTarget.Function));
            }

            return resultCode;
        }

        /// <summary>
        /// Without a live handle it sets the state to Closed and returns without calling, leaving
        /// resultCode unchanged. Otherwise the native call runs under the process-wide RPC lock.
        /// When tracing is on and TraceSlowRpc is above 0, calls taking at least that many
        /// milliseconds are traced. A zero return runs CheckConnectionBroken and throws.
        /// </summary>
        private void RemoteCall(ref JET32RPCDESCRDotNet rpcDescr, ref JET32RPCDATADotNet rpcData, uint timeout,
            ref int resultCode, uint ipAddress, bool async, ref int callbackHandler)
        {
            long tickNow = 0;
            if (TRACE_RPC_ERRORS)
            {
                tickNow = DateTime.Now.Ticks;
            }

            if (_connection == null || _connection.Jet32Handle == 0)
            {
                ConnectionState = JetConnectionState.Closed;
                return;
            }

            var conn = _connection.Jet32Handle;

            int blnSuccessful = 0;
            lock (syncRpc)
            {
                var flags = 0u;
                blnSuccessful = Jet32RemoteProcedureCallEx(
                    conn, ref rpcDescr, ref rpcData, timeout, ref resultCode,
                    ipAddress, async ? 1 : 0, ref callbackHandler, flags
                );
            }

            if (TRACE_RPC_ERRORS)
            {
                var traceThresholdMs = SpecialOptions.Eval.TraceSlowRpc;
                if (traceThresholdMs > 0)
                {
                    var elapsedMs = (DateTime.Now.Ticks - tickNow) / TimeSpan.TicksPerMillisecond;
                    if (elapsedMs >= traceThresholdMs)
                    {
                        System.Diagnostics.Trace.TraceWarning(
                            string.Format("Slow RPC Call (Timeout: {0}ms): {1}ms, Target={2}, Interface={3}, Function={4}",
                                timeout, elapsedMs, rpcDescr.lObjectInstance, rpcDescr.lInterfaceNumber, rpcDescr.lFunctionNumber)
                        );
                    }
                }
            }

            if (blnSuccessful == 0)
            {
                uint connectError = CheckConnectionBroken();
                throw new Jet32Exception("RPC call failed.", connectError);
            }
        }

        #endregion

        /// <summary>
        /// Used as both user name and password for the .NET FTP client.
        /// </summary>
        private const string FtpUserSystem = "system";

        /// <summary>
        /// Returns false at once when the .NET FTP path is disabled or the connection is not
        /// Ethernet. Otherwise transfers items one by one, reporting Started and then Completed
        /// with the local file's length, or FileNotFound; both outcomes remove the item from the
        /// callback handler. Any other exception marks the run as not graceful and moves on to the
        /// next item, while a pending cancellation stops the loop. The FTP connection is closed
        /// afterwards.
        /// </summary>
        private bool FtpTransferFiles(bool isDownload, IEnumerable<FileTransferItem> transferItems,
            FileTransferCallbackHandler callbackHandler,
            FileTransferItem.StatusChanged statusChanged,
            FileTransferItem.CancellationPending cancellationPending)
        {
            if (SpecialOptions.Eval.FtpDotNetDisabled) return false;

            JetConnectionParam.Ethernet ethernet =
                this.ConnectionParameter as JetConnectionParam.Ethernet;

            if (ethernet == null)
                return false;

            bool transferTerminatedGracefully = true;

            JetFtpClient ftpClient = new JetFtpClient(ethernet.IP,
                new NetworkCredential(FtpUserSystem, FtpUserSystem));

            foreach (var transferItem in transferItems)
            {
                if (cancellationPending())
                {
                    transferTerminatedGracefully = false;
                    break;
                }

                try
                {
                    statusChanged(transferItem, FileTransferStatus.Started, 0L, null);
                    if (isDownload)
                    {
                        ftpClient.Download(transferItem.LocalFile, transferItem.RemoteFile);
                    }
                    else
                    {
                        ftpClient.Upload(transferItem.RemoteFile, transferItem.LocalFile);
                    }

                    long bytesTransferred = File.Exists(transferItem.LocalFile.FullName)
                        ? transferItem.LocalFile.Length
                        : 0L;
                    statusChanged(transferItem, FileTransferStatus.Completed, bytesTransferred, null);

                    callbackHandler.ftpRemoveItem(transferItem);
                }
                catch (FileNotFoundException)
                {
                    statusChanged(transferItem, FileTransferStatus.FileNotFound, 0L, null);

                    callbackHandler.ftpRemoveItem(transferItem);
                }
                catch (Exception)
                {
                    transferTerminatedGracefully = false;
                }
            }

            ftpClient.CloseConnection();

            return transferTerminatedGracefully;
        }

        /// <summary>
        /// Deletes one file over the .NET FTP client; returns false when that path is disabled or
        /// anything throws, true otherwise.
        /// </summary>
        public static bool FtpDeleteFile(IPAddress ip, string remoteFile)
        {
            if (SpecialOptions.Eval.FtpDotNetDisabled) return false;

            bool done = false;

            try
            {

                JetFtpClient ftpClient = new JetFtpClient(ip,
                    new NetworkCredential(FtpUserSystem, FtpUserSystem));
                ftpClient.Delete(remoteFile);
                done = true;
            }
            catch (Exception)
            {
            }
            return done;
        }

        /// <summary>
        /// Wraps another adapter, forwarding its members to it and re-raising its state change
        /// event with the proxy as sender.
        /// </summary>
        private class Jet32AdapterProxy : IJet32Adapter, IJet32Connection
        {
            private readonly IJet32Adapter _jet32;
            private CONNECTINFODotNet _connectInfo;

            public event EventHandler ConnectionStateChanged;
            public event EventHandler Reconnected;

            public Jet32AdapterProxy(IJet32Adapter jet32)
            {
                _jet32 = jet32;
                _jet32.ConnectionStateChanged += RaiseConnectionStateChangedEvent;
                _connectInfo = Jet32Adapter.CreateConnectInfo();
            }

            public bool IsSimulation => _jet32.IsSimulation;

            public void TestCommunication()
            {
                _jet32.TestCommunication();
            }

            public bool TestConnection()
            {
                return false;
            }

            public JetConnectionParam ConnectionParameter => _jet32.ConnectionParameter;

            public JetConnectionState ConnectionState => _jet32.ConnectionState;

            public Context Context => _jet32.Context;

            public IJet32CyclicUpdate CyclicUpdate => _jet32.CyclicUpdate;

            public IJet32FileSystem FileSystem => _jet32.FileSystem;

            public IJet32Program Program => _jet32.Program;

            public IJet32Register Register => _jet32.Register;

            public IJet32Variable Variable => _jet32.Variable;

            public IJet32Property Property => _jet32.Property;

            public IJet32Rpc RPC => _jet32.RPC;

            public IJet32LicenseManager LicenseManager => _jet32.LicenseManager;

            public IJet32EtherCat EtherCat => _jet32.EtherCat;

            public void ConnectAsync(Action<ConnectResult> resultAction = null)
            {
                _jet32.ConnectAsync(resultAction);
            }

            public void Connect()
            {
                _jet32.Connect();
            }

            public void Disconnect()
            {
                _jet32.Disconnect();
            }

            private void RaiseConnectionStateChangedEvent(object sender, EventArgs args)
            {
                if (ConnectionStateChanged != null)
                {
                    try
                    {
                        ConnectionStateChanged(this, args);
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceWarning("Jet32Adapter: OnConnectionStateChanged caused exception: " + ex);
                    }
                }
            }

            public Connectivity.IConnectionInfo ConnectInfo => new ConnectionInfo();

            private static readonly IDictionary<JetConnectionParam, Jet32Adapter> map =
                new Dictionary<JetConnectionParam, Jet32Adapter>();
        }

        /// <summary>
        /// Turns native list-transfer callbacks into FileTransferItem status reports.
        /// _transferItems holds items not yet settled, and _currentItem is the file last reported
        /// with NewFile. Each finished, missing or aborted item is removed, so TransferCompleted
        /// and TransferAborted handle only what is left.
        /// </summary>
        private class FileTransferCallbackHandler
        {
            private readonly bool _isDownload;
            private readonly List<FileTransferItem> _transferItems;
            private readonly FileTransferItem.StatusChanged _statusChanged;
            private readonly FileTransferItem.CancellationPending _cancellationPending;

            private FileTransferItem _currentItem;

            private static T PtrToType<T>(IntPtr ptr)
            {
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }

            public FileTransferCallbackHandler(bool isDownload, IEnumerable<FileTransferItem> transferItems,
                FileTransferItem.StatusChanged statusChanged,
                FileTransferItem.CancellationPending cancellationPending)
            {
                this._isDownload = isDownload;
                this._transferItems = transferItems.ToList();
                this._statusChanged = statusChanged;
                this._cancellationPending = cancellationPending;
                this._currentItem = null;
            }

            private string TransferMode => _isDownload ? "Download" : "Upload";

            /// <summary>
            /// Cancellation is checked before the status is decoded. Init only traces the file
            /// count, Progress reads an int byte count, and NewFile and FileNotFound read a file
            /// struct and match it by full local path. Any exception, including one from a
            /// duplicate or missing match, is traced and the transfer continues by answering 1.
            /// </summary>
            public int HandleFileTransferCallback(int hInterface, int nStatus, IntPtr lpData, IntPtr lpParam)
            {
                if (this._cancellationPending()) return 0; // 0 >= user abort -> aborts complete transfer

                try
                {
                    Jet32FtpStatus status = (Jet32FtpStatus)nStatus;
                    switch (status)
                    {
                        case Jet32FtpStatus.Init:
                            var init = PtrToType<FILETRANSFERINITWDotNet>(lpData);
                            Trace.WriteLine(string.Format("{0} - #files to transfer: {1}", TransferMode,
                                init.nNoOfFilesToTransfer));
                            break;
                        case Jet32FtpStatus.Progress:
                            int bytesTransferred = PtrToType<int>(lpData);
                            OnTransferProgressChanged(bytesTransferred);

                            break;
                        case Jet32FtpStatus.NewFile:
                        case Jet32FtpStatus.FileNotFound:
                            var newFile = PtrToType<FILETRANSFERNEWFILEWDotNet>(lpData);
                            var localFile = new FileInfo(newFile.szFileName);

                            // SingleOrDefault throws when two items share this local path and
                            // returns null when none matches, after which
                            // OnTransferStatusChanged's Single throws.
                            FileTransferItem fileItem =
                                _transferItems.SingleOrDefault(f => f.LocalFile.FullName.Equals(localFile.FullName));

                            OnTransferStatusChanged(fileItem, status);

                            break;
                    }

                    return 1;
                }
                catch (Exception exception)
                {
                    Trace.WriteLine(exception);
                    return 1;
                }
            }
            /// <summary>
            /// Used by the FTP fallback so that items it settled are not reported again by
            /// TransferCompleted or TransferAborted.
            /// </summary>
            internal void ftpRemoveItem(FileTransferItem fileItem)
            {
                if (_transferItems.Contains(fileItem))
                    _transferItems.Remove(fileItem);
            }
            /// <summary>
            /// Reports progress for _currentItem, which is null before the first NewFile callback.
            /// </summary>
            private void OnTransferProgressChanged(int bytesTransferred)
            {
                _statusChanged(_currentItem,
                    FileTransferStatus.InProgress, bytesTransferred, null);
            }

            /// <summary>
            /// NewFile first completes the previous current item with 0 bytes, then makes the
            /// matched item current and reports it Started. FileNotFound removes the matched item
            /// and reports it as not found, leaving the current item as it is.
            /// </summary>
            private void OnTransferStatusChanged(FileTransferItem fileItem, Jet32FtpStatus status)
            {

                switch (status)
                {
                    case Jet32FtpStatus.NewFile:
                        // complete current item
                        if (_currentItem != null)
                        {
                            this._transferItems.Remove(_currentItem);

                            _statusChanged(_currentItem,
                                FileTransferStatus.Completed, 0L, null);

                            _currentItem = null;
                        }

                        Trace.WriteLine(string.Format("{0}:  {1}", TransferMode, fileItem));

                        _currentItem = _transferItems.Single(i => i.Equals(fileItem));

                        _statusChanged(_currentItem,
                            FileTransferStatus.Started, 0L, null);

                        break;
                    case Jet32FtpStatus.FileNotFound:

                        Trace.WriteLine(string.Format("{0} - file not found: '{1}'", TransferMode,
                            _isDownload ? fileItem.LocalFile.FullName : fileItem.RemoteFile));

                        var notFoundItem = _transferItems.Single(i => i.Equals(fileItem));
                        _transferItems.Remove(notFoundItem);

                        _statusChanged(notFoundItem,
                            FileTransferStatus.FileNotFound, 0L, null);

                        break;
                }

            }

            /// <summary>
            /// Reports every remaining item as Aborted with the same exception and empties the
            /// list.
            /// </summary>
            public void TransferAborted(Exception ex)
            {
                foreach (var item in this._transferItems)
                {
                    _statusChanged(item, FileTransferStatus.Aborted, 0L, ex);
                }

                this._transferItems.Clear();
            }

            /// <summary>
            /// The current item is completed with its local file's length; items left after that
            /// never got a NewFile callback and are reported Unknown with a generic exception.
            /// </summary>
            public void TransferCompleted()
            {
                // complete current item
                if (_currentItem != null)
                {
                    this._transferItems.Remove(_currentItem);

                    _statusChanged(_currentItem,
                        FileTransferStatus.Completed, _currentItem.LocalFile.Length, null);

                    _currentItem = null;
                }

                foreach (var item in this._transferItems)
                {
                    _statusChanged(item, FileTransferStatus.Unknown, 0L, new Exception("*** ERROR"));
                }

                this._transferItems.Clear();
            }
        }

        #region IJet32Program Members

        /// <summary>
        /// Each program call below passes the stored handle to the library without
        /// CheckConnectionState, so it needs a prior Connect; a zero return runs
        /// CheckConnectionBroken, traces the message and throws Jet32Exception with the last error.
        /// </summary>
        public void Start()
        {
            if (Jet32ProgramStart(_connection.Jet32Handle) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramStart failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }
        }

        public void Stop()
        {
            if (Jet32ProgramStop(_connection.Jet32Handle) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramStop failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }
        }

        /// <summary>
        /// Returns the raw status word; bit 0 is what IsProgamRunning reads as running.
        /// </summary>
        public ushort Status()
        {
            ushort result = 0;
            if (Jet32ProgramStatus(_connection.Jet32Handle, ref result) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramStatus failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }

            return result;
        }

        public void Reset()
        {
            if (Jet32ProgramReset(_connection.Jet32Handle) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramReset failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }
        }

        public void Reload(bool doRestart)
        {
            if (Jet32ProgramReload(_connection.Jet32Handle) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramReload failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }
        }

        public void Restart()
        {
            if (Jet32ProgramRestart(_connection.Jet32Handle) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramRestart failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }
        }

        /// <summary>
        /// Returns the checksum the library reports for the given module number.
        /// </summary>
        public int Checksum(int nModule)
        {
            int rc = 0;
            if (Jet32ProgramChecksum(_connection.Jet32Handle, nModule, ref rc) == 0)
            {
                uint lastError = CheckConnectionBroken();
                string message = string.Format("Jet32ProgramChecksum failed({0})", lastError);
                Trace.WriteLine(message);
                throw new Jet32Exception(message, lastError);
            }

            return rc;
        }

        #endregion

        #region IJet32FileSystem Members

        public IJet32FileSystem FileSystem => this;

        /// <summary>
        /// Anchored pattern: the whole name must consist of word characters, dots, hyphens and
        /// spaces, with at least one character.
        /// </summary>
        private static readonly Regex regExFileName =
            new Regex("^[\\w\\.\\-\\ ]+$");

        #endregion

        #region IJet32Program Members

        public IJet32Program Program => this;

        #endregion

        #region IJet32Register Members

        public IJet32Register Register => this;

        #endregion

        #region IJet32Variable Members

        /// <summary>
        /// Created on first access and kept for the adapter's lifetime.
        /// </summary>
        public IJet32Variable Variable
        {
            get
            {
                if (_variable == null)
                {
                    _variable = new Jet32Variable(this);
                }

                return _variable;
            }
        }

        #endregion

        #region IJet32Property Members

        public IJet32Property Property
        {
            get
            {
                if (this._property == null)
                {
                    this._property = new Jet32Property(this);
                }

                return this._property;
            }
        }

        #endregion

        #region IJet32Connect
        /// <summary>
        /// Without a connection, each access returns a new empty ConnectionInfo.
        /// </summary>
        public Connectivity.IConnectionInfo ConnectInfo => _connection != null
            ? _connection.ConnectionInfo
            : (Connectivity.IConnectionInfo) new ConnectionInfo();

        #endregion

        /// <summary>
        /// Owns the polling thread for update groups. Groups are added and removed under a lock on
        /// the list, the thread starts on demand and ends when the adapter is Closed or no groups
        /// remain, and the interval plus per-group dividers decide which groups are read on each 50
        /// ms tick.
        /// </summary>
        class UpdateGroupManager
        {
            const int MIN_UPDATE_INTERVAL = 50; // ms

            /// <summary>
            /// Start value for minDuration that any measured cycle replaces; minDuration is reset
            /// to it after each statistics trace.
            /// </summary>
            private static readonly long INIT_MIN = 9990000;
            private readonly Jet32Adapter _adapter;
            private Thread _updateThread;
            private int _updateInterval;
            private readonly List<IJetUpdateGroup> _updateGroups;
            private bool _changedUpdateInterval;
            private readonly object _syncLock = new object();

            long minDuration = INIT_MIN;
            long maxDuration;
            long sumDuration;
            long count;
            DateTime lastTrace = DateTime.Now;

            /// <summary>
            /// Last library error seen by UpdateProperties; static, so all managers share it.
            /// </summary>
            static uint _errorCode = 0;

            public UpdateGroupManager(Jet32Adapter adapter)
            {
                this._adapter = adapter;
                this._updateInterval = 500;
                this._updateGroups = new List<IJetUpdateGroup>();
            }


            public int UpdateInterval
            {
                get { return _updateInterval; }
                // Values below 50 become 50, e.g. 20 gives 50; an actual change sets
                // _changedUpdateInterval so the loop updates the merged group's interval and
                // resets its divider.
                set
                {
                    int newUpdateInterval = Math.Max(MIN_UPDATE_INTERVAL, value);
                    if (_updateInterval != newUpdateInterval)
                    {
                        _updateInterval = newUpdateInterval;
                        _changedUpdateInterval = true;
                    }
                }
            }

            public int GroupCount => this._updateGroups.Count;

            /// <summary>
            /// Adds under the list lock, then tries to start the loop, which starts only when the
            /// adapter is not Closed.
            /// </summary>
            public void AddGroup(IJetUpdateGroup group)
            {
                Trace.WriteLineIf(TraceUpdate,
                    string.Format("Add group {0} to Jet32Adapter #{1}", group.Name, this._adapter._id));

                lock (_updateGroups)
                {
                    this._updateGroups.Add(group);
                }

                StartUpdateLoop();
            }

            /// <summary>
            /// Removes under the list lock; the loop ends by itself at its next check once no
            /// groups remain.
            /// </summary>
            public void RemoveGroup(IJetUpdateGroup group)
            {
                Trace.WriteLineIf(TraceUpdate,
                    string.Format("Remove group {0} from Jet32Adapter #{1}", group.Name, this._adapter._id));

                lock (_updateGroups)
                {
                    this._updateGroups.Remove(group);
                }
            }

            #region Manage update loop

            /// <summary>
            /// Tests the thread field without and then with _syncLock, so concurrent callers start
            /// at most one thread; Broken still counts as connected. The thread is a background
            /// thread and does not keep the process alive.
            /// </summary>
            public void StartUpdateLoop()
            {
                Trace.WriteLineIf(TraceUpdate,
                    $"Start update loop for {this.GroupCount} groups @ Jet32Adapter #{this._adapter._id}");

                if (_updateThread != null) return;
                lock (_syncLock)
                {
                    if (_updateThread == null && !_adapter.IsDisconnected && GroupCount > 0)
                    {
                        this._updateThread = new Thread(this.Update);
                        this._updateThread.Priority = ThreadPriority.BelowNormal; // Lower priority to let communication thread execute with first priority
                        _updateThread.Name = "Jet32Adapter-UpdateLoop";
                        _updateThread.IsBackground = true;
                        this._updateThread.Start();
                    }
                }
            }

            /// <summary>
            /// Combines the items of all Optimize groups into one group so their reads are batched;
            /// an item listed in several groups appears once.
            /// </summary>
            class MergedGroup : IJetUpdateGroup
            {
                /// <summary>
                /// Items are rebuilt on each call, but the first non-empty group seen is remembered
                /// only once and keeps deciding Disabled in later cycles.
                /// </summary>
                public void Init(IEnumerable<IJetUpdateGroup> groups)
                {
                    var items = new List<IJetUpdateItem>();
                    foreach (var group in groups.ToList())
                    {
                        if (_rememberedFirstGroup == null && group.Items.Count > 0)
                        {
                            _rememberedFirstGroup = group;
                        }

                        items.AddRange(group.Items);
                    }

                    this.Items = items.Distinct().ToList();
                }

                public ICollection<IJetUpdateItem> Items { get; private set; } = new List<IJetUpdateItem>();

                public bool Optimize { get; set; } = true;

                public MergedGroup()
                {
                    this.Name = "MergedUpdateGroup";
                }

                public string Name { get; private set; }

                private IJetUpdateGroup _rememberedFirstGroup = null;
                /// <summary>
                /// Follows the remembered group; assignments are ignored.
                /// </summary>
                public bool Disabled
                {
                    get { return _rememberedFirstGroup != null && _rememberedFirstGroup.Disabled; }
                    set { }
                }

                public int UpdateIntervalMs { get; set; }
                public uint UpdateDivider { get; set; }
            }

            /// <summary>
            /// Runs until the adapter is Closed or no groups remain, ticking every 50 ms plus the
            /// work time. Each tick checks the connection, builds the merged group from Optimize
            /// groups, lists the others separately and updates each enabled group whose divider is
            /// 0. Exceptions within a tick are swallowed so the next tick retries. On exit the
            /// thread field is cleared and StartUpdateLoop restarts the loop if groups remain and
            /// the adapter is not Closed.
            /// </summary>
            private void Update()
            {
                try
                {
                    // A new merged group is made per thread run, so its divider starts at 0 and it
                    // is read on the first tick.
                    var mergedGroup = new MergedGroup {UpdateIntervalMs = _updateInterval};
                    // Initialize divider with 0 for immediate update
                    foreach (var group in this._updateGroups)
                        group.UpdateDivider = 0;

                    // The sleep sits in the for-increment, so it also runs after a tick that
                    // threw.
                    for (; !_adapter.IsDisconnected && GroupCount > 0; Thread.Sleep(MIN_UPDATE_INTERVAL))
                    {
                        try
                        {
                            // Throws when a reconnect from Broken fails; the catches below absorb
                            // it and the loop waits for the next tick.
                            _adapter.CheckConnectionState();

                            var startTime = DateTime.Now;
                            var startTicks = startTime.Ticks;

                            List<IJetUpdateGroup> updateGroups = new List<IJetUpdateGroup>();
                            lock (_updateGroups)
                            {
                                // Built under the list lock so AddGroup and RemoveGroup cannot
                                // change the list while it is merged.
                                mergedGroup.Init(_updateGroups.Where(ug => ug.Optimize));

                                if (mergedGroup.Items.Count > 0)
                                {
                                    updateGroups.Add(mergedGroup);
                                }

                                updateGroups.AddRange(_updateGroups.Where(ug => !ug.Optimize));
                            }

                            if (TraceFirmwareVersion)
                            {
                                TraceDebugInfo(_updateGroups);
                            }

                            System.Diagnostics.Trace.WriteLineIf(TraceUpdate, $"--------- Update Cycle ({_updateInterval}ms) --------- Update Groups {updateGroups.Count}: {String.Join(", ", _updateGroups.Select(g => g.ToString()))} --------- ", "Information");

                            // The new interval reaches the merged group at once; groups that are
                            // not optimized keep their own interval values.
                            if (_changedUpdateInterval)
                            {
                                mergedGroup.UpdateIntervalMs = _updateInterval;
                                mergedGroup.UpdateDivider = 0;
                                _changedUpdateInterval = false;
                            }

                            int itemCount = 0;
                            int groupCount = 0;
                            foreach (var updateGroup in updateGroups)
                            {
                                if (!updateGroup.Disabled)
                                {
                                    // A group is read when its divider is 0; the divider is then
                                    // set to interval/50 + 1, and every tick decrements it.
                                    // Example: 500 ms sets 11, decremented to 10, so the group is
                                    // read every 11th tick, about 550 ms plus work time; an
                                    // interval below 50 reads every tick.
                                    if (updateGroup.UpdateDivider <= 0)
                                    {
                                        itemCount += updateGroup.Items.Count;
                                        UpdateItems(updateGroup.Items);
                                        ++groupCount;
                                    }

                                    if (updateGroup.UpdateDivider <= 0)
                                    {
                                        updateGroup.UpdateDivider =
                                            (uint) ((updateGroup.UpdateIntervalMs / MIN_UPDATE_INTERVAL) + 1);
                                    }

                                    --updateGroup.UpdateDivider;
                                }
                            }

                            // Durations are kept in ticks and traced in milliseconds roughly every
                            // 15 s, then reset.
                            if (Jet32Adapter.PerformanceLoggingEnabled && itemCount > 0)
                            {
                                startTime = DateTime.Now;
                                var duration = startTime.Ticks - startTicks;

                                minDuration = Math.Min(minDuration, duration);
                                maxDuration = Math.Max(maxDuration, duration);

                                sumDuration += duration;
                                ++count;

                                startTime = DateTime.Now;
                                if (startTime.Subtract(lastTrace).TotalSeconds > 15)
                                {
                                    System.Diagnostics.Trace.WriteLine(
                                        $"Motion Setup update cycles: min={minDuration / TimeSpan.TicksPerMillisecond}ms, " +
                                        $"max={maxDuration / TimeSpan.TicksPerMillisecond}ms, " +
                                        $"avg={sumDuration / (count * TimeSpan.TicksPerMillisecond)}ms, " +
                                        $"#cycles={count}, " +
                                        $"#items={itemCount} (in {groupCount} groups)"
                                    );

                                    minDuration = INIT_MIN;
                                    maxDuration = 0;
                                    sumDuration = 0;
                                    count = 0;
                                    lastTrace = DateTime.Now;
                                }
                            }
                        }
                        catch (Jet32Exception)
                        {
                        }
                        catch (Exception)
                        {
                        }

                        if (Jet32Adapter.DiagnosticsMode)
                        {
                            Thread.Sleep(0500); // ms; more time for debugging
                        }
                    }
                }
                catch (Exception)
                {
                    // eat exception, do not crash ...
                    Thread.Sleep(500);
                }
                finally
                {
                    // Clearing the field under the lock lets the StartUpdateLoop call below create
                    // a new thread.
                    lock (_syncLock)
                    {
                        this._updateThread = null;
                    }

                    StartUpdateLoop();
                }
            }

            /// <summary>
            /// Traces the group list with item counts, then counts groups whose name starts with
            /// "Status" and whose text mentions the CANopen setup data model, and whether any of
            /// them holds a fixed item ID.
            /// </summary>
            private static void TraceDebugInfo(IList<IJetUpdateGroup> updateGroups)
            {
                Trace.WriteLine("############### STARTING UPDATE LOOP ###############");
                foreach (var g in updateGroups)
                {
                    Trace.WriteLine("### Update Group: " + g + " - Items: " + g.Items.Count);
                }

                Trace.WriteLine("----------------------------------------------------");
                var statusGroups =
                    updateGroups.Where(g => g.Name.StartsWith("Status") && g.ToString().Contains("CANopenSetupDataModel")).ToList();
                var found = statusGroups.Any(g => g.Items.Any(i => Equals("CO100A00", i.ID)));
                Trace.WriteLine($"Status Groups CANopen: {statusGroups.Count} - Item CO100A00 found? {found}");
            }

            private void SleepUpdateInterval()
            {
                var timeoutMs = this._updateInterval;
                while (0 < timeoutMs && timeoutMs <= this._updateInterval)
                {
                    int sleepMs = Math.Min(500, timeoutMs);
                    Thread.Sleep(sleepMs);
                    timeoutMs -= sleepMs;
                }
            }

            #endregion


            /// <summary>
            /// Items must use Jet32RemoteAccessRegister, since each is cast to get its register
            /// number. All registers are read in one call through readFct and the values are
            /// matched back by index; a failure of that read propagates, while each item's own
            /// update failure is caught so the others still update.
            /// </summary>
            private void UpdateItemsDR<T>(IEnumerable<IJetUpdateItem> items, Func<uint[], T[]> readFct)
            {
                IJetUpdateItem[] itemArray = items.ToArray();
                if (itemArray.Any())
                {
                    uint[] addressList = itemArray.Select(item => ((Jet32RemoteAccessRegister) item.RemoteAccess).RegisterNo).ToArray();
                    T[] values = readFct(addressList);

                    for (int idxValue = 0; idxValue < itemArray.Length; idxValue++)
                    {
                        try
                        {
                            itemArray[idxValue].UpdateOnlineValue(values[idxValue]);
                        }
                        catch (Jet32Exception)
                        {
                            // item update will be retried next cycle
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(TraceUpdate, "Item Update failed.\n" + ex);
                        }
                    }
                }
            }

            /// <summary>
            /// Sorts items by access kind and runs one update per kind in a fixed order. Register
            /// items are split by DataType into "int" and "float"/"double" bulk reads; register
            /// items with any other DataType are in regItems and so are not passed to
            /// UpdateItemsOther. Variables are split by MultipleReady into single and batched
            /// reads; properties, SDO/PDO items and the rest follow.
            /// </summary>
            private void UpdateItems(IEnumerable<IJetUpdateItem> items)
            {
                var itemArray = items.ToArray();
                var regItems = itemArray
                    .Where(item => item.RemoteAccess is Jet32RemoteAccessRegister).ToList();
                var varItemsInt = regItems.Where(item => item.DataType.Equals("int")).ToList();

                var varItemsFloat = regItems.Where(item => item.DataType.Equals("float") || item.DataType.Equals("double")).ToList();

                var varItems = itemArray.Where(item =>
                        item.RemoteAccess is Jet32RemoteAccessVariable &&
                        !((Jet32RemoteAccessVariable) item.RemoteAccess).MultipleReady)
                    .ToList();

                var varItemsMultiple = itemArray.Where(item =>
                        item.RemoteAccess is Jet32RemoteAccessVariable &&
                        ((Jet32RemoteAccessVariable)item.RemoteAccess).MultipleReady)
                    .ToList();

                var properties = itemArray
                    .Where(item => item.RemoteAccess is Jet32RemoteAccessProperty).ToList();

                var sdoItems = itemArray.Where(item =>
                    item.RemoteAccess is IJet32RemoteAccessSDO ||
                    item.RemoteAccess is IJet32RemoteAccessPDO).ToList();

                var otherItems = itemArray.Where(item =>
                    !regItems.Contains(item)
                    && !varItems.Contains(item)
                    && !varItemsMultiple.Contains(item)
                    && !properties.Contains(item)
                    && !sdoItems.Contains(item)
                ).ToList();

                UpdateItemsDR<int>(varItemsInt, _adapter.ReadInt);
                UpdateItemsDR<double>(varItemsFloat, _adapter.ReadDouble);
                UpdateVariables(varItems);
                UpdateVariableItemsMultiple(varItemsMultiple);
                UpdateProperties(properties);
                UpdateItemsSDOPDO(sdoItems);
                UpdateItemsOther(otherItems);
            }

            /// <summary>
            /// Prepares all read items through the Variable interface of the first variable item's
            /// connection and reads them in one ReadMultipleData call, filling values by index. Bit
            /// items whose access is resident or bit memory take bit nBitNo of the read word and
            /// are reported as "true" or "false"; dword types are reported as uint and the rest as
            /// read. CheckConnectionBroken runs at the end.
            /// </summary>
            private void UpdateVariableItemsMultiple(IEnumerable<IJetUpdateItem> varItems)
            {
                List<IDataReadItem> readItems = new List<IDataReadItem>();
                Jet32RemoteAccessVariable varImpl = null;
                foreach (var item in varItems)
                {
                    var remoteAccess = item.RemoteAccess as Jet32RemoteAccessVariable;
                    if (remoteAccess != null)
                    {
                        if (varImpl == null)
                        {
                            varImpl = remoteAccess;
                        }

                        var readItem = varImpl?.Jet32Connection.Variable.PrepareReadItem(remoteAccess, item);
                        if (readItem != null)
                        {
                            readItems.Add(readItem);
                        }
                    }
                }

                if (readItems.Count > 0)
                {
                    var ctrlDests = new CtrldestDotNet[readItems.Count];
                    for (int i = 0; i < readItems.Count; i++)
                    {
                        ctrlDests[i] = readItems[i].CtrlDest;
                    }

                    var values = new object[readItems.Count];
                    varImpl?.Jet32Connection.Variable.ReadMultipleData(readItems.Count, ref ctrlDests[0], values);

                    for (int idxItem = 0; idxItem < readItems.Count; idxItem++)
                    {
                        Jet32RemoteAccessVariable remAcc =
                            readItems[idxItem].JetUpdateItem.RemoteAccess as Jet32RemoteAccessVariable;
                        if ((readItems[idxItem].JetUpdateItem.DataType == "bit" && ctrlDests[idxItem].nBitNo > -1) ||
                            (remAcc != null && remAcc.UsedAccess == AccessMode.acDMBIT))
                        {
                            if (remAcc != null && (remAcc.UsedAccess == AccessMode.acRESIDENT ||
                                                   remAcc.UsedAccess == AccessMode.acDMBIT))
                            {
                                // Example: a read value of 0x0A with nBitNo 1 masks 0x02, which is
                                // non-zero, so the item gets "true".
                                bool isSetBit = (((int)(dynamic)values[idxItem] & (1 << ctrlDests[idxItem].nBitNo)) != 0);
                                readItems[idxItem].JetUpdateItem.UpdateOnlineValue<object>(isSetBit ? "true" : "false");
                            }
                            else
                            {
                                readItems[idxItem].JetUpdateItem.UpdateOnlineValue<object>((dynamic)values[idxItem]);
                            }
                        }
                        else if (readItems[idxItem].JetUpdateItem.DataType == "dword" ||
                                 readItems[idxItem].JetUpdateItem.DataType == "pointer to located dword")
                        {
                            readItems[idxItem].JetUpdateItem.UpdateOnlineValue<object>((uint)(dynamic)values[idxItem]);
                        }
                        else if (readItems[idxItem].JetUpdateItem.DataType == "enum")
                        {
                            readItems[idxItem].JetUpdateItem.UpdateOnlineValue<object>((dynamic)values[idxItem]);
                        }
                        else
                        {
                            readItems[idxItem].JetUpdateItem.UpdateOnlineValue<object>((dynamic)values[idxItem]);
                        }
                    }
                }

                _adapter.CheckConnectionBroken();
            }

            /// <summary>
            /// Reads each variable item on its own. If the connection turns Closed during a read,
            /// the method returns and the remaining items wait for a later cycle. An illegal-handle
            /// error is rethrown and ends the tick; other Jet32 errors are ignored and other
            /// exceptions traced.
            /// </summary>
            private void UpdateVariables(IEnumerable<IJetUpdateItem> varItems)
            {
                List<IDataReadItem> readItems = new List<IDataReadItem>();
                foreach (var item in varItems)
                {
                    var remoteAccess = item.RemoteAccess as Jet32RemoteAccessVariable;
                    if (remoteAccess != null)
                    {
                        try
                        {
                            var value = remoteAccess.ReadValue();
                            _adapter.CheckConnectionBroken();

                            if (remoteAccess.Jet32Connection.ConnectionState == JetConnectionState.Closed)
                            {
                                // disconnect occurred while reading on the background thread
                                value = string.Empty;
                                return;
                            }

                            item.UpdateOnlineValue<object>((dynamic)value);
                        }
                        catch (Jet32Exception ex)
                        {
                            // Item got lost on the controller
                            if (ex.LastError == (uint) Jet32Error.JET32_ERR_ILLEGAL_HANDLE)
                            {
                                _adapter.CheckConnectionBroken();
                                throw;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(TraceUpdate, String.Format("Update for item '{0}' failed.\n{1}", "property", ex));
                        }
                    }
                }
            }

            /// <summary>
            /// Same per-item pattern as UpdateVariables, for properties; on a Jet32 error the
            /// current last library error is stored in _errorCode, and only an illegal handle is
            /// rethrown.
            /// </summary>
            private void UpdateProperties(IEnumerable<IJetUpdateItem> propItems)
            {
                var readItems = new List<IDataReadItem>();
                foreach (var item in propItems)
                {
                    var remoteAccess = item.RemoteAccess as Jet32RemoteAccessProperty;
                    if (remoteAccess != null)
                    {
                        try
                        {
                            var value = remoteAccess.ReadValue();
                            _adapter.CheckConnectionBroken();


                            item.UpdateOnlineValue<object>((dynamic)value);
                        }
                        catch (Jet32Exception ex)
                        {
                            var errorCode = Jet32GetLastError();
                            if (errorCode != _errorCode)
                            {
                                _errorCode = errorCode;
                            }

                            // Item got lost on the controller
                            if (ex.LastError == (uint) Jet32Error.JET32_ERR_ILLEGAL_HANDLE)
                            {
                                throw;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(TraceUpdate, String.Format("Update for item '{0}' failed.\n{1}", "property", ex));
                        }
                    }
                }
            }

            /// <summary>
            /// Reads each SDO or PDO item through its own access object with this adapter, choosing
            /// the read type from the item's EtherCAT data type.
            /// </summary>
            private void UpdateItemsSDOPDO(IEnumerable<IJetUpdateItem> sdopdoItems)
            {
                foreach (var item in sdopdoItems)
                {
                    var remoteAccess = item.RemoteAccess as IJet32RemoteAccessSdoPdoBase;
                    if (remoteAccess != null)
                    {
                        try
                        {
                            // The .NET type is taken from the EtherCAT data type. Any type besides
                            // bool, int, uint, long, ulong, double and string throws and is only traced.
                            var type =
                                EtherCatDataTypeHelper.GetDNetType(remoteAccess.BaseRequestItem.DataTypeInfo.DataType);
                            if (type == typeof(bool))
                            {
                                var value = remoteAccess.ReadValue<bool>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(int))
                            {
                                var value = remoteAccess.ReadValue<int>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(uint))
                            {
                                var value = remoteAccess.ReadValue<uint>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(long))
                            {
                                var value = remoteAccess.ReadValue<long>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(ulong))
                            {
                                var value = remoteAccess.ReadValue<ulong>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(double))
                            {
                                var value = remoteAccess.ReadValue<double>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else if (type == typeof(string))
                            {
                                var value = remoteAccess.ReadValue<string>(_adapter);
                                item.UpdateOnlineValue(value);
                            }
                            else
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                        }
                        catch (Jet32Exception ex)
                        {
                            // Item got lost on the controller
                            if (ex.LastError == (uint) Jet32Error.JET32_ERR_ILLEGAL_HANDLE)
                            {
                                throw;
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(TraceUpdate, String.Format("Update for item '{0}' failed.\n{1}", "property", ex));
                        }
                    }
                }
            }

            /// <summary>
            /// Dispatches on DataType: each listed integer kind, signed or unsigned and of any
            /// width, is read as int, both float kinds as double, and "string" as string; any other
            /// DataType is skipped.
            /// </summary>
            private void UpdateItemsOther(IEnumerable<IJetUpdateItem> items)
            {
                foreach (var item in items)
                {
                    switch (item.DataType)
                    {
                        case "int8":
                            UpdateSingleItem<int>(item);
                            break;
                        case "int16":
                            UpdateSingleItem<int>(item);
                            break;
                        case "int32":
                        case "int":
                            UpdateSingleItem<int>(item);
                            break;
                        case "uint8":
                            UpdateSingleItem<int>(item);
                            break;
                        case "uint16":
                            UpdateSingleItem<int>(item);
                            break;
                        case "uint32":
                        case "uint":
                            UpdateSingleItem<int>(item);
                            break;
                        case "float32":
                        case "float":
                            UpdateSingleItem<double>(item);
                            break;
                        case "float64":
                        case "double":
                            UpdateSingleItem<double>(item);
                            break;
                        case "string":
                            UpdateSingleItem<string>(item);
                            break;
                    }
                }
            }

            /// <summary>
            /// Items without remote access are skipped; an illegal-handle error is rethrown, other
            /// Jet32 errors ignored, and other exceptions traced with the item ID.
            /// </summary>
            private void UpdateSingleItem<T>(IJetUpdateItem item)
            {
                try
                {
                    if (item.RemoteAccess != null)
                    {
                        var value = item.RemoteAccess.ReadValue<T>();
                        item.UpdateOnlineValue(value);
                    }
                }
                catch (Jet32Exception ex)
                {
                    // Item got lost on the controller
                    if (ex.LastError == (uint) Jet32Error.JET32_ERR_ILLEGAL_HANDLE)
                    {
                        throw ;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLineIf(TraceUpdate,
                        String.Format("Update for item '{0}' failed.\n{1}", item.ID, ex));
                }
            }
        }

        /// <summary>
        /// Owns one unmanaged copy of an RpcData for a native call. A null RpcData yields an empty
        /// type descriptor and a zero pointer; otherwise MarshalSize bytes are allocated with
        /// AllocHGlobal and filled by MarshalToPtr.
        /// </summary>
        class UnmanagedRpcData
        {
            private readonly RpcData _rpcData;

            public UnmanagedRpcData(RpcData rpcData)
            {
                _rpcData = rpcData;

                if (_rpcData == null)
                {
                    TypeDesc = String.Empty;
                    Size = 0;
                    DataPtr = IntPtr.Zero;
                }
                else
                {
                    TypeDesc = _rpcData.TypeDescriptor;
                    Size = _rpcData.MarshalSize;
                    DataPtr = Marshal.AllocHGlobal(Size);
                    _rpcData.MarshalToPtr(DataPtr);
                }
            }

            public string TypeDesc { get; private set; }
            public int Size { get; private set; }
            public IntPtr DataPtr { get; private set; }

            /// <summary>
            /// Optionally copies the buffer back into the RpcData, then frees it and zeroes the
            /// pointer, so a second call does nothing.
            /// </summary>
            public void FreeMemory(bool unmarshal)
            {
                if (DataPtr != IntPtr.Zero)
                {
                    if (unmarshal)
                    {
                        _rpcData.UnmarshalFromPtr(DataPtr);
                    }

                    Marshal.FreeHGlobal(DataPtr);
                    DataPtr = IntPtr.Zero;
                    Size = 0;
                }
            }
        }

        #region Enums

        [Flags]
        private enum Jet32RpcFlag : uint
        {
            RPC_FLAG_SKIP_ALIGNMENT_CHECK = 1
        }

        /// <summary>
        /// Numbered 0 to 3 and passed as int to the boolean calls, which use JET32_BT_OUT and
        /// JET32_BT_REGBIT.
        /// </summary>
        private enum JetBoolType
        {
            JET32_BT_IN,
            JET32_BT_OUT,
            JET32_BT_FLAG,
            JET32_BT_REGBIT
        }

        /// <summary>
        /// Bit values for the program transfer flag words: DownloadWholeProgram uses 1024 | 4096 =
        /// 5120, and UpdateOs passes 2 or 0.
        /// </summary>
        [Flags]
        private enum JetProgramTransferFlags : uint
        {
            IGNORE_CONTROLLER = 1,
            CLOSE_DIALOG_AT_COMPLETION = 2,
            NO_PROGRAM_STOP = 4,
            NO_TCP_IP = 8,
            IGNORE_CONTROLLER_VERSION = 256,
            COPY_RAM_FLASH = 512,
            NO_START_PROGRAM = 1024,
            NO_CREATE_STARTUP = 2048,
            NO_VERSION_CHECK = 4096,
            FORCE_FTP_TRANSFER = 8192,
            INCLUDE_LIBRARIES = 16384,
            FORCE_FILENAME_SELECTION = 32768
        }

        /// <summary>
        /// Bit values for FTP flag words: TransferFiles combines five of them into 3348, and
        /// single-file transfers use 2324 or 20.
        /// </summary>
        [Flags]
        private enum Jet32FtpFlag : uint
        {
            FTP_FLAG_CLOSEDLG_AT_COMPLETION = 2,
            FTP_FLAG_NO_LOWERCASE = 4,
            FTP_FLAG_IGNORE_INEXISTENT_DIR = 8,
            FTP_FLAG_DLG_TOPMOST = 16,
            FTP_FLAG_ALLOW_ALL_FNAMES = 256,
            FTP_FLAG_RECURSIVE = 512,
            FTP_FLAG_SKIP_NONEXISTING_FILE = 1024,
            FTP_FLAG_NO_DEFAULT_EXTENSION = 2048,
            FTP_FLAG_FORCE_FTPTRANSFER = 8192
        }

        #endregion
    }
}
