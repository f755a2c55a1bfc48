/*
 * Checks whether a controller can be reached and reads its operating system version and related
 * version data through the native Jet32 calls. DoTest builds connection parameters with
 * ConnectionHelper, connects through the IConnectionService from ServiceProvider, formats the
 * version from the connection info and optional registers, collects hardware ID slots and extra
 * MC/VM version text, then disconnects. GetOsVersion looks up the controller's version register in
 * the hardware data and runs DoTest without a client. GetOsVersionJx3 writes two registers, then
 * reads a third for a module version. DoScan parses a bus node ID and relies on FindBusNode, which
 * scans from a local address whose middle bits match the main controller's address.
 */
using Solnolia.Common;
using Solnolia.Common.Connectivity;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.ErrorHandling;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Jet64DotNet.Jet32;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using IConnectionInfo = Solnolia.Common.Connectivity.IConnectionInfo;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FenvoDor
{


    #region Test Communiocation

    public class TestCommunication
    {
        /// <summary>
        /// Native library name shared by the DllImport below.
        /// </summary>
        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";

        /// <summary>
        /// Register numbers used only by GetOsVersionJx3: the first two are written, in this order,
        /// before the third is read.
        /// </summary>
        private const uint EdsAccessInterfaceJx3 = 100500;
        private const uint EdsAccessModuleNrJx3 = 100501;
        private const uint EdsVersionIp = 200169;

        /// <summary>
        /// Binds to the native export with Unicode marshaling; each ref Int64 receives a value
        /// written by the native call, and the Int32 is the call's own result.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern Int32 Jet32GetMemorySizeUsed(Int64 hInterface, Int32 nModule, ref Int64 lplMemTotal, ref Int64 lplCodeUsed, ref Int64 lplDataUsed, ref Int64 lplConstUsed,
            ref Int64 lplStackUsed, ref Int64 lplAsmUsed, ref Int64 lplBufUsed);
        /// <summary>
        /// Returns true with the scan entry whose wGlobalNetworkNumber equals busNodeID. It picks
        /// the first local address that matches mainControllerIP under mask 0xFFFF00, scans from
        /// that address, and takes the first matching entry. On every false return, nodeInfo is a
        /// default struct.
        /// </summary>
        public static bool FindBusNode(uint mainControllerIP, ushort busNodeID, out JET32IPSCANINFODotNet nodeInfo)
        {
            // Assigned first so the out parameter already has a value on each early return.
            nodeInfo = new JET32IPSCANINFODotNet();

            // get all local ip's
            var listLocalIPAddresses = new List<uint>();
            if (!Jet32GetLocalIPAddressesDotNet(ref listLocalIPAddresses))
            {
                return false;
            }

            // find local ip in list
            uint ipLocal = 0;
            foreach (var ip in listLocalIPAddresses)
            {
                // Compares bits 8 to 23 of both values, so 0x0A0B0C0D and 0x0A0B0CFF both mask to
                // 0x0B0C00 and match. The first match in list order wins.
                if ((ip & 0xFFFF00) == (mainControllerIP & 0xFFFF00))
                {
                    ipLocal = ip;
                    break;
                }
            }

            // Zero means no local address matched, so there is no address to scan from.
            if (ipLocal == 0)
            {
                return false;
            }

            // scan network
            var scanInfos = new List<JET32IPSCANINFODotNet>();
            if (!Jet32JetIPScanSyncDotNet(ipLocal, 2000, ref scanInfos))
            {
                return false;
            }

            foreach (var scanInfo in scanInfos)
            {
                // The first entry with this number is returned, and any later duplicates are
                // ignored.
                if (scanInfo.wGlobalNetworkNumber == busNodeID)
                {
                    nodeInfo = scanInfo;
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Performs a scan in the net
        /// </summary>
        /// <param name="strMainIp">IP-Address of the main constroller</param>
        /// <param name="strBusNodeID">ID of the BusNode which shall be searched</param>
        /// <param name="strNewIP">The new Ip of the BusNode, if it has changed, otherwise empty</param>
        /// <param name="strMessage">Message to display</param>
        /// <returns></returns>
        public static bool DoScan(string strMainIp, string strBusNodeID, out string strNewIP, out string strMessage)
        {
            // Both out strings start empty, so a zero or unparsable ID returns false with no
            // message.
            strNewIP = "";
            strMessage = "";

            ushort busNodeID = 0;
            // TryParse leaves busNodeID at 0 on failure, so text such as "abc" or "70000" follows
            // the same path as "0".
            bool bSuccess = UInt16.TryParse(strBusNodeID, out busNodeID);
            if (!String.IsNullOrEmpty(strBusNodeID) && bSuccess && (busNodeID != 0))
            {
                var nodeInfo = new JET32IPSCANINFODotNet();
                bool isLocalIP;
                // isLocalIP is not used afterwards; only the numeric address is passed to
                // FindBusNode.
                uint mainControllerIP = IPHelper.ParseIPAddress(strMainIp, false, out isLocalIP);
                if (FindBusNode(mainControllerIP, busNodeID, out nodeInfo))
                {
                    // build new ip
                    var newip = new System.Net.IPAddress(nodeInfo.ulIPAddress);
                    strNewIP = newip.ToString();

                    strMessage = String.Format(Properties.Resources.ABusNodeHasBeenFound, busNodeID, strNewIP);
                    return true;
                }

            }

            // The offline message is produced only for a valid nonzero ID that was not found. For
            // example, "5" gives NetworkNodeOffline with 5, while "abc" returns false with an
            // empty message.
            if (busNodeID != 0)
            {
                strMessage = String.Format(Properties.Resources.NetworkNodeOffline, busNodeID);
            }
            
            return false;
        }
        /// <summary>
        /// Finds the controller in the hardware data by its ID, formatted as invariant-culture
        /// text, to get its OSVersionIPFormat register. The register is 0 when controllerData is
        /// null or the controller is not found, and DoTest then skips the extra register read.
        /// DoTest runs with no client and no slot mask, a throwaway list, and a discarded message,
        /// and with null controllerData it returns false at once.
        /// </summary>
        public static bool GetOsVersion(ControllerData controllerData, IAxisData axisData, out string osVersion, out int compatibilityOSVersion)
        {
            XmlControllerData ctrlData = controllerData == null ? null : ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(controllerData.ControllerID.ToString(CultureInfo.InvariantCulture));
            var regOsVersion = ctrlData?.OSVersionIPFormat ?? 0;
            string errorMessage;
            return DoTest(null, controllerData, axisData, regOsVersion, null, new List<KeyValuePair<uint, int>>(), out errorMessage, out osVersion, out compatibilityOSVersion);
        }

        public static bool GetOsVersionJx3(ControllerData controllerData, uint ioModuleNr, out string osVersion)
        {
            // Placeholder returned on every failure path.
            osVersion = "-.-.-.--";

            // Works on a copy so that clearing the CAN hardware ID does not change the caller's
            // controller data.
            var con = new ControllerData(controllerData);
            if (con.CAN)
                con.CANHardwareId = 0;

            INTERFACEPARAMWDotNet iP; CONNECTINFODotNet cI;
            ConnectionHelper.FillInterfaceParam(con, Solnolia.Jet64DotNet.Jet32.Jet32IsSTXController(con.ControllerID) != 0, out iP, out cI);

            IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();
            var conn = new ConnectionJet32(iP);

            int hInterface = connectionService.Connect(conn);

            // When a TCP_UDP connect returns 0, it retries once as plain UDP. The ports come from
            // EthernetPortnumberPCOM unless it is "default", in which case the ports from
            // FillInterfaceParam are kept. Convert.ToUInt16 throws on non-numeric text.
            if (hInterface == 0 && iP.jet32Interface == JET32INTERFACEDotNet.TCP_UDP)
            {
                iP.jet32Interface = JET32INTERFACEDotNet.UDP;
                if (con.EthernetPortnumberPCOM != "default")
                {
                    iP.wPortAddress = Convert.ToUInt16(con.EthernetPortnumberPCOM);
                    iP.wSendPortNo = iP.wPortAddress;
                    iP.wTCPSendPortNo = iP.wPortAddress;
                }
                conn = new ConnectionJet32(iP);
                hInterface = connectionService.Connect(conn);
            }

            // Register access below uses conn.Jet32Handle rather than the value returned by
            // Connect.
            if (hInterface != 0)
            {
                //write interface param and module number
                Solnolia.Jet64DotNet.Jet32.Jet32SetRegister(conn.Jet32Handle, EdsAccessInterfaceJx3, 1);
                // Both register writes happen before the version read, and their results are not
                // inspected.
                Solnolia.Jet64DotNet.Jet32.Jet32SetRegister(conn.Jet32Handle, EdsAccessModuleNrJx3, (int)ioModuleNr);

                //read version
                int iVersionIp = 0;
                // A nonzero return means the register value was read.
                if (Solnolia.Jet64DotNet.Jet32.Jet32GetRegister(conn.Jet32Handle, EdsVersionIp, ref iVersionIp) != 0)
                {
                    // Splits the value from the most significant byte down: 0x01020304 gives 1, 2,
                    // 3, 4. The byte cast keeps only the lowest 8 bits, so the 0x00FFFFFF mask
                    // does not change the last byte.
                    byte[] ucVersion = new byte[4];
                    ucVersion[0] = (byte)(iVersionIp >> 24);
                    ucVersion[1] = (byte)(iVersionIp >> 16);
                    ucVersion[2] = (byte)(iVersionIp >> 8);
                    ucVersion[3] = (byte)(iVersionIp & 0x00FFFFFF);

                    osVersion = NumberUtilities.ToSolnoliaVersionString(ucVersion[0], ucVersion[1], ucVersion[2], ucVersion[3]);

                    // Disconnect happens here on a successful read; a failed read disconnects
                    // below.
                    connectionService.Disconnect(conn);
                    return true;
                }
                // Reached when the read fails; when Connect itself returned 0, there is no
                // connection to disconnect.
                connectionService.Disconnect(conn);
            }

            return false;
        }


        /// <summary>
        /// This Method checks if an Controller is online and returns the controller and operating systemversion/released
        /// </summary>
        /// <param name="hwmdiClient">hardware manager client</param>
        /// <param name="controllerData">data of controller</param>
        /// <param name="axisData">axis information</param>
        /// <param name="strErrorMessage">Error Message to be displayed</param>
        /// <param name="version">version of the controller software</param>
        /// <returns>true if the controller is online, false otherwise</returns>
        public static bool DoTest(HardwareManagerMDIClient hwmdiClient, ControllerData controllerData, IAxisData axisData, int regOsVersion, RegisterIOMask slotBaseAddressMask, List<KeyValuePair<uint, int>> listHwidSlots, out string strErrorMessage, out string version, out int compatibilityOSVersion)
        {
            // Convenience overload that drops the controllerDetected result.
            return DoTest(hwmdiClient, controllerData, axisData, regOsVersion, slotBaseAddressMask, listHwidSlots, out strErrorMessage, out version, out _, out compatibilityOSVersion);
        }

        /// <summary>
        /// Returns true only when a connection on the Ethernet path succeeds. When axisData is
        /// non-null and not Ethernet, it returns false with an empty message and makes no
        /// connection attempt. On success it also formats the version, reads
        /// compatibilityOSVersion, appends hardware ID slots to listHwidSlots and disconnects.
        /// </summary>
        public static bool DoTest(HardwareManagerMDIClient hwmdiClient, ControllerData controllerData, IAxisData axisData, int regOsVersion, RegisterIOMask slotBaseAddressMask, List<KeyValuePair<uint, int>> listHwidSlots, out string strErrorMessage, out string version, out bool controllerDetected, out int compatibilityOSVersion)
        {
            bool isOnline = false;
            controllerDetected = false;

            // Defaults left in place on every failure path.
            version = "-.-.-.--";
            compatibilityOSVersion = 0;
            if (controllerData == null)
            {
                strErrorMessage = "invalid controller data";
                return false;
            }

            // iPPCOM is initialised here because it is filled only when remote maintenance is off.
            INTERFACEPARAMWDotNet iP, iPPCOM = new INTERFACEPARAMWDotNet();
            CONNECTINFODotNet cI;
            IConnectionInfo connectionInfo;

            if (axisData == null || axisData.Ethernet)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Works on a copy; the CAN hardware ID goes back to the caller's data only after a
                // successful connect.
                ControllerData con = new ControllerData(controllerData);
                // if this is HardwareManagerController, no CAN-ID is available initally and therefore we have to use ID 0
                if (axisData == null && con.CAN)
                {
                    con.CANHardwareId = 0;
                }

                IConnectionService connectionService = ServiceProvider.Get<IConnectionService>();

                // isSTX selects the interface parameters here and the success text later.
                int isSTX = Solnolia.Jet64DotNet.Jet32.Jet32IsSTXController(con.ControllerID);
                ConnectionHelper.FillInterfaceParam(con, isSTX != 0, out iP, out cI);
                var conn = new ConnectionJet32(iP);

                int hInterface = 0;
                int ret = 0;
                // For TCP/UDP, a second connection built with non-STX parameters runs in parallel
                // with the main one, and either can supply the handle.
                if (iP.jet32Interface == JET32INTERFACEDotNet.TCP_UDP || iP.jet32Interface == JET32INTERFACEDotNet.UDP)
                {
                    int conPCOM = 0;
                    Task conPCOMtask = null;
                    ConnectionJet32 conPcom = null;
                    // Under RemoteMaintenance the second connection is skipped, so conPCOM stays 0
                    // and only the main result counts.
                    if (!controllerData.RemoteMaintenance)
                    {
                        ConnectionHelper.FillInterfaceParam(con, false, out iPPCOM, out cI);
                        conPcom = new ConnectionJet32(iPPCOM);
                        // The task waits 100 ms and then connects, so both connect attempts
                        // overlap in time.
                        conPCOMtask = Task.Factory.StartNew(() =>
                        {
                            Thread.Sleep(100);
                            conPCOM = connectionService.Connect(conPcom);
                        });
                    }
                    ret = connectionService.Connect(conn);
                    connectionInfo = conn.ConnectionInfo;
                    hInterface = conn.Jet32Handle;
                    if (conPCOMtask != null)
                    {
                        // Waiting makes sure the task has finished and its write to conPCOM can be
                        // read below.
                        conPCOMtask.Wait();
                    }

                    // If the main connect fails and the second succeeds, the second's handle and
                    // info are used. If both succeed, the second is disconnected in the
                    // background. Any other combination keeps the main result.
                    if (ret == 0 && conPCOM == 1 && conPcom != null)
                    {
                        ret = conPCOM;
                        hInterface = conPcom.Jet32Handle;
                        connectionInfo = conPcom.ConnectionInfo;
                    }
                    else if (ret == 1 && conPCOM == 1)
                    {
                        _ = Task.Factory.StartNew(() => connectionService.Disconnect(conPcom));
                    }

                }
                else if (iP.jet32Interface == JET32INTERFACEDotNet.J32_INTERFACE_UDP_BROADCAST)
                {
                    // For broadcast, a failed connect causes the parameters to be rebuilt and a
                    // single further connect to be made.
                    ret = connectionService.Connect(conn);
                    connectionInfo = conn.ConnectionInfo;
                    hInterface = conn.Jet32Handle;
                    
                    // udp broadcast failed, connect again
                    if (ret == 0)
                    {
                        ConnectionHelper.FillInterfaceParam(con, isSTX != 0, out iP, out cI);
                        conn = new ConnectionJet32(iP);
                        ret = connectionService.Connect(conn);
                        connectionInfo = conn.ConnectionInfo;
                        hInterface = conn.Jet32Handle;
                    }
                }
                else
                {
                    ret = connectionService.Connect(conn);
                    connectionInfo = conn.ConnectionInfo;
                    hInterface = conn.Jet32Handle;
                }

                string deviceName = string.Empty;
                string productCode = null;

                // Set from the controller ID alone, so controllerDetected can be true even when
                // ret is 0 and DoTest returns false.
                controllerDetected = connectionInfo.ControllerId > 0;
                if (controllerDetected)
                {
                    var ip = controllerData.EthernetIPAddress;
                    var id = connectionInfo.ControllerId;

                    // Falls back to the controller type's display name, or "???" when the type is
                    // unknown.
                    if (!ProductUtilities.DetermineProductOnline(hInterface, ip, id, out productCode, out deviceName) || string.IsNullOrEmpty(deviceName))
                    {
                        var ct = ControllerType.Get(id);
                        deviceName = ct?.DisplayName ?? "???";
                    }
                }

                
                if (ret != 0)
                {
                    if (axisData == null && con.CAN)
                    {
                        controllerData.CANHardwareId = con.CANHardwareId;
                    }

                    // Example: ControllerOsVersion 412 gives OS 4 and RC 12, and BranchOsVersion
                    // 0x0305 gives branch bytes 3 and 5.
                    long OS = connectionInfo.ControllerOsVersion / 100;
                    long RC = connectionInfo.ControllerOsVersion % 100;
                    byte[] ucBranchVersion = { (byte)(connectionInfo.BranchOsVersion >> 8), (byte) (connectionInfo.BranchOsVersion) };
                    // only if os version get OS x.x.x.0 check if AdditionalVersionInformationCommon contains what we need
                    if (regOsVersion != 0 && ucBranchVersion[0] == 0 && ucBranchVersion[1] == 0)
                    {
                        // The register is read only when regOsVersion is nonzero and both branch
                        // bytes are 0. Its top two bytes must rebuild ControllerOsVersion before
                        // its low two bytes replace the branch: 0x040C0102 gives 4*100+12=412,
                        // which matches, so the branch becomes 1, 2.
                        int verOs = 0;
                        if (Solnolia.Jet64DotNet.Jet32.Jet32GetRegister(hInterface,(uint) regOsVersion, ref verOs) != 0)
                        {
                            var ucVersion = new byte[4];
                            ucVersion[0] = (byte)(verOs >> 24);
                            ucVersion[1] = (byte)(verOs >> 16);
                            ucVersion[2] = (byte)(verOs >> 8);
                            ucVersion[3] = (byte)((verOs) & 0x00FFFFFF);

                            if ((ushort)(ucVersion[0] * 100 + ucVersion[1]) == connectionInfo.ControllerOsVersion)
                            {
                                ucBranchVersion[0] = ucVersion[2];
                                ucBranchVersion[1] = ucVersion[3];
                            }
                        }
                    }
                    version = NumberUtilities.ToSolnoliaVersionString(OS, RC, ucBranchVersion[0], ucBranchVersion[1]);

                    // The client update happens only with OnlineVersionDetection enabled, and is
                    // skipped when hwmdiClient is null, as it is in GetOsVersion.
                    if (controllerData.OnlineVersionDetection)
                    {
                        hwmdiClient?.ControllerVersionUpdate(con, controllerData, (int)connectionInfo.ControllerOsVersion);
                    }

                    // The value is read straight into compatibilityOSVersion, which was set to 0
                    // at the start.
                    int nAdditionalVersionRegisterCompatibilityOS = 541052;
                    Solnolia.Jet64DotNet.Jet32.Jet32GetRegister(hInterface, (uint)nAdditionalVersionRegisterCompatibilityOS, ref compatibilityOSVersion);

                    // The JetIP variant of the text is used only when ProtocolType is 0 and the
                    // controller is STX.
                    string connectionText = connectionInfo.ProtocolType == 0 && isSTX != 0 ? Resources.SuccessfullyConnectedJetIP : Resources.SuccessfullyConnected;
                    strErrorMessage = string.Format(connectionText, deviceName, version);
                    // Extra info is based on the configured version string in controllerData, not
                    // the version just read online.
                    string info = GetVersionInfo(hInterface, con.ConnectionParam, NumberUtilities.ParseVersion(controllerData.Version));

                    if (slotBaseAddressMask != null && !string.IsNullOrEmpty(slotBaseAddressMask.Mask))
                    {
                        // Up to 16 slots are probed, and those that produce an address are packed
                        // to the front of both arrays.
                        uint[] baseAddresses = new uint[16];
                        int[] slots = new int[16];
                        int slotCount = 0;
                        for (int i = 0; i < 16; i++)
                        {
                            // Example: if only slots 0 and 3 give parsable addresses, then
                            // baseAddresses holds those two, slots is [0, 3], and slotCount is 2.
                            string combinedHwidAddress = slotBaseAddressMask.FillIOMask(-1, -1, -1, -1, -1, -1, i);
                            if (!string.IsNullOrEmpty(combinedHwidAddress) && uint.TryParse(combinedHwidAddress, out uint baseAddress))
                            {
                                baseAddresses[slotCount] = baseAddress;
                                slots[slotCount] = i;
                                slotCount++;
                            }
                        }
                        if (slotCount > 0)
                        {
                            int[] rawHwids = new int[slotCount];
                            // Passing the first element by ref lets the native call treat each
                            // array as a contiguous buffer of slotCount entries.
                            if (Solnolia.Jet64DotNet.Jet32.Jet32GetRegisters(hInterface, slotCount, ref baseAddresses[0], ref rawHwids[0]) != 0)
                            {
                                for (int i = 0; i < slotCount; i++)
                                {
                                    // Zero IDs are skipped, and pairs are appended to the caller's
                                    // list without clearing it first.
                                    if (rawHwids[i] != 0)
                                    {
                                        listHwidSlots.Add(new KeyValuePair<uint, int>((uint)rawHwids[i], slots[i]));
                                    }
                                }
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(info))
                    {
                        // Version info is appended after a blank line.
                        strErrorMessage = String.Format("{0}\n\n{1}", strErrorMessage, info);
                    }

                    // Disconnects through a wrapper that carries only the handle, which may belong
                    // to either the main or the second connection.
                    connectionService.Disconnect(new ConnectionJet32(new INTERFACEPARAMWDotNet(), hInterface, null));
                    isOnline = true;
                }
                else
                {
                    // Builds the message from the last native error together with whatever device
                    // name was detected.
                    strErrorMessage = Errors.GetLastErrorString(Solnolia.Jet64DotNet.Jet32.Jet32GetLastError(), deviceName);
                }

                // Restores the cursor after both the success and the failure branch.
                Cursor.Current = Cursors.Default;
            }
            else
            {
                strErrorMessage = "";
            }

            return isOnline;
        }

        /// <summary>
        /// Returns the MC line and, when ExtendedTestDialog is enabled, a VM line; the result is an
        /// empty string when neither applies.
        /// </summary>
        private static string GetVersionInfo(int hInterface, JetConnectionParam connParam, Version osVersion)
        {
            var ctrlType = ControllerType.Get(connParam.ControllerType);
            var versionInfoBuilder = new StringBuilder();
            var mcVersionInfo = GetMcxVersionInfo(connParam, osVersion);

            if (!string.IsNullOrEmpty(mcVersionInfo))
            {
                versionInfoBuilder.AppendLine(mcVersionInfo);
            }
            if (SpecialOptions.Eval.ExtendedTestDialog)
            {
                var vmVersion = GetJetVMVersion(hInterface, ctrlType);
                // default(Version) is null, so the VM line appears only when a version was
                // actually read.
                if (vmVersion != default(Version))
                {
                    versionInfoBuilder.AppendLine("VM: \tv" + NumberUtilities.ToSolnoliaVersionString(vmVersion));
                }
            }
            return versionInfoBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty string when the controller type lacks MC support. Otherwise it reads
        /// the MC version online, labels it MCX when IsMcxV3 holds, shows dashes when the read
        /// failed, and adds the incompatibility note only when a configured version exists.
        /// </summary>
        private static string GetMcxVersionInfo(JetConnectionParam connParam, Version osVersion)
        {
            var ctrlType = ControllerType.Get(connParam.ControllerType);
            var strBuilder = new StringBuilder();
            if (ctrlType.Motion.MC.IsSupported)
            {
                var mcxLabel = "MC";
                var mcxVersionStr = "--.--.--.--";
                var mcVersion = GetMcxVersion(connParam);
                var mcVersionConfigured = GetConfiguredMcxVersion(ctrlType, osVersion);

                if (mcVersion != null)
                {
                    mcxVersionStr = NumberUtilities.ToSolnoliaVersionString(mcVersion) ?? "";

                    if (HardwareConfigurationUtilities.IsMcxV3(mcVersion))
                    {
                        mcxLabel = "MCX";
                    }
                }

                var mcVersionInfo = mcxLabel + ": \tv" + mcxVersionStr;
                if (mcVersionConfigured != null && !HardwareConfigurationUtilities.AreMcxVersionsCompatible(mcVersion, mcVersionConfigured))
                {
                    mcVersionInfo += " - " + Resources.NotCompatibleWithConfiguredOS;
                }
                strBuilder.AppendLine(mcVersionInfo);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds the key as Major*100+Minor, so 4.12 gives 412. SingleOrDefault yields null when
        /// no entry matches and throws InvalidOperationException when more than one does.
        /// </summary>
        private static Version GetConfiguredMcxVersion(ControllerType ctrlType, Version configuredOsVersion)
        {
            if (ctrlType != null && configuredOsVersion != null)
            {
                var osVersionKey = configuredOsVersion.Major * 100 + configuredOsVersion.Minor;
                var versionEntry = ctrlType.VersionPoints.SingleOrDefault(vp => object.Equals(osVersionKey, vp.OS));

                return versionEntry?.MC;
            }
            return null;
        }

        /// <summary>
        /// Opens its own connection from connParam instead of reusing the test handle. Any
        /// exception during connect or read yields null, and Disconnect still runs in finally; the
        /// outer catch also swallows failures from Get and Disconnect.
        /// </summary>
        private static Version GetMcxVersion(JetConnectionParam connParam)
        {
            Version version = null;
            try
            {
                var adapter = Jet32Adapter.Get(connParam);
                try
                {
                    adapter.Connect();
                    version = Solnolia.Motion.McxProxy.Mcx.CreateMcxProxy(adapter).ReadVersion();
                }
                catch (Exception)
                {
                }
                finally
                {
                    adapter.Disconnect();
                }
            }
            catch (Exception)
            {
            }
            return version;
        }

        /// <summary>
        /// Returns null when the type lacks Jet support, when the read returns 0 or less, or when
        /// any exception occurs.
        /// </summary>
        private static Version GetJetVMVersion(int hInterface, ControllerType ctrlType)
        {
            Version version = null;
            const uint registerJetVMVersion = 210001;
            try
            {
                if (ctrlType.IsSupported(ControllerFeature.Jet))
                {
                    var jetVMVersion = 0;
                    if (Solnolia.Jet64DotNet.Jet32.Jet32GetRegister(hInterface, registerJetVMVersion, ref jetVMVersion) > 0)
                    {
                        version = NumberUtilities.IntToVersion(jetVMVersion);
                    }
                }
            }
            catch (Exception)
            {
            }
            return version;
        }
    }
    #endregion

}
