/*
 * Manages the life cycle of one native EtherCAT wrapper instance and forwards port and
 * performance-measurement calls to it. InitInstanceInt checks the native library's API version and
 * tears down any earlier instance. It then picks a run mode from the runtime type of the parameter
 * object, creates the matching native object, and stores the mode in m_tRunMode and the native
 * handle in m_dwMasterInstanceId. DeinitInstance reads m_tRunMode to undo those steps in reverse.
 * The public wrappers pass m_dwMasterInstanceId to the native layer and route native results
 * through ReportErrorCode, which throws instead of returning when EnableExceptionHandling is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace EcWrapperDotNet
{
    /// <summary>
    /// Main CEcWrapperDotNet class containing all EtherCAT API functions.
    /// </summary>
    public partial class CEcWrapperDotNet : IDisposable
    {
        /// <summary>Internal method for initializing the object instance.</summary>
        /// <param name="oParms">Run mode parameters.</param>
        /// <param name="bStartTimingTask">If true the timing task thread will be started.</param>
        /// <returns>Returns an ECError error code.</returns>
        private ECError InitInstanceInt(DN_EC_T_INIT_PARMS oParms, bool bStartTimingTask)
        {
            //----> this is a trick to create the function pointers from libec*(.so|.dll):
            CEcWrapper.ecwSetInstallDir(GetInstallDir());

            /* Testing for effective api version.
             * Versioning: 
             * First 4 bits: major
             * Second 4 bit: minor
             * Next 8 bits : branch
             * Last 16 bits: build
             */
            UInt32  dwLibApiVer = CEcWrapper.ecwGetApiVer();

            // The comparison covers all 32 bits, so the library must match the wrapper exactly,
            // down to the build field; a difference in the build number alone is rejected with
            // EC_INVALIDPARM.
            if (ECWRAPPER_API_VERSION != dwLibApiVer)
            {
                // A version of zero is read as the native library not having been loaded, and is
                // reported as EC_NOTFOUND rather than as a version mismatch.
                if (dwLibApiVer == 0)
                {
                    ReportDbgMsgNotification(DN_EC_LOG_TYPE.UNKNOWN, DN_EC_LOG_LEVEL.ERROR, "Library not found: EcWrapper");
                    return ECError.EC_NOTFOUND;
                }
                ReportDbgMsgNotification(DN_EC_LOG_TYPE.UNKNOWN, DN_EC_LOG_LEVEL.ERROR, string.Format("Invalid wrapper api version ({0} != {1})", ECWRAPPER_API_VERSION, dwLibApiVer));
                return ECError.EC_INVALIDPARM;
            }

            // Reinitializing an object that already runs tears the old instance down first, so one
            // managed object never owns two native instances. With exception handling enabled, a
            // failing teardown throws out of this method; otherwise its result is not used.
            if (m_tRunMode != EcRunMode.None)
            {
                DeinitInstance();
            }

            // read paramaters from different oParms (if any):
            UInt32 dwInstanceId = 0;
            // Each slot stays null unless the parameter object's type supplies it; the branch
            // chain below treats null as "this run mode was not requested".
            DN_EC_T_INIT_MASTER_PARMS oMaster = null;
            DN_EC_T_INITRASPARAMS oRasClient = null;
            DN_EC_T_INITRASPARAMS oRasServer = null;
            DN_EC_T_INITRASPARAMS oSimulatorRasServer = null;
            DN_EC_T_INITRASPARAMS oMonitorRasServer = null;
            DN_EC_T_INIT_MBXGATEWAY_PARMS oMbxGatewayClient = null;
            DN_EC_T_INIT_MBXGATEWAY_PARMS oMbxGatewayServer = null;
            bool bIsSimulator = false;
            DN_EC_T_SIMULATOR_INIT_PARMS oSimulator = null;
            DN_EC_T_MONITOR_INIT_PARMS oMonitor = null;
            DN_EC_T_DAQ_INIT_PARMS oDaq = null;
            DN_EC_T_DAQ_READER_PARMS oDaqReader = null;

            // The type tests are independent ifs, not an else-if chain, so a parameter object that
            // matches several of these classes fills every matching slot; the order of the
            // branches after them decides which one wins.
            if (oParms is DN_EC_T_INIT_PARMS_MASTER)
            {
                // dwInstanceId is set only by the master, RAS client, mailbox gateway server,
                // simulator and monitor parameter types; for the others it stays 0.
                dwInstanceId = ((DN_EC_T_INIT_PARMS_MASTER)oParms).dwMasterInstanceId;
                oMaster      = ((DN_EC_T_INIT_PARMS_MASTER)oParms).oMaster;
            }
            if (oParms is DN_EC_T_INIT_PARMS_MASTER_RAS_SERVER)
            {
                oRasServer = ((DN_EC_T_INIT_PARMS_MASTER_RAS_SERVER)oParms).oRas;
            }
            if (oParms is DN_EC_T_INIT_PARMS_RAS_CLIENT)
            {
                dwInstanceId = ((DN_EC_T_INIT_PARMS_RAS_CLIENT)oParms).dwMasterInstanceId;
                oRasClient   = ((DN_EC_T_INIT_PARMS_RAS_CLIENT)oParms).oRas;
            }
            if (oParms is DN_EC_T_INIT_PARMS_MBXGATEWAY_CLIENT)
            {
                oMbxGatewayClient = ((DN_EC_T_INIT_PARMS_MBXGATEWAY_CLIENT)oParms).oMbxGateway;
            }
            if (oParms is DN_EC_T_INIT_PARMS_MBXGATEWAY_SERVER)
            {
                dwInstanceId = ((DN_EC_T_INIT_PARMS_MBXGATEWAY_SERVER)oParms).dwMasterInstanceId;
                oMbxGatewayServer = ((DN_EC_T_INIT_PARMS_MBXGATEWAY_SERVER)oParms).oMbxGateway;
            }
            if (oParms is DN_EC_T_INIT_PARMS_SIMULATOR)
            {
                bIsSimulator    = true;
                dwInstanceId    = ((DN_EC_T_INIT_PARMS_SIMULATOR)oParms).dwSimulatorInstanceId;
                oSimulator      = ((DN_EC_T_INIT_PARMS_SIMULATOR)oParms).oSimulator;
            }
            if (oParms is DN_EC_T_INIT_PARMS_SIMULATOR_RAS_SERVER)
            {
                oSimulatorRasServer = ((DN_EC_T_INIT_PARMS_SIMULATOR_RAS_SERVER)oParms).oRas;
            }
            if (oParms is DN_EC_T_INIT_PARMS_MONITOR)
            {
                dwInstanceId = ((DN_EC_T_INIT_PARMS_MONITOR)oParms).dwMonitorInstanceId;
                oMonitor     = ((DN_EC_T_INIT_PARMS_MONITOR)oParms).oMonitor;
            }
            if (oParms is DN_EC_T_INIT_PARMS_MONITOR_RAS_SERVER)
            {
                oMonitorRasServer = ((DN_EC_T_INIT_PARMS_MONITOR_RAS_SERVER)oParms).oRas;
            }
            if (oParms is DN_EC_T_INIT_PARMS_DAQ)
            {
                oDaq = ((DN_EC_T_INIT_PARMS_DAQ)oParms).oDaq;
            }
            if (oParms is DN_EC_T_INIT_PARMS_DAQ_READER)
            {
                oDaqReader = ((DN_EC_T_INIT_PARMS_DAQ_READER)oParms).oDaqReader;
            }

            // Branch priority is: simulator, monitor, the three RAS servers, mailbox gateway
            // server, DAQ recorder, DAQ reader, master, RAS client, mailbox gateway client, and
            // finally plain library access when nothing was supplied.
            if (bIsSimulator)
            {
                // create simulation master
                // ------------------------
                UInt32 dwSimMasterInstanceId = 0;
                // The native side returns a new simulator handle through the ref argument; that
                // handle, not dwInstanceId, is what later calls and DeinitInstance use.
                ECError dwRes = (ECError)CEcWrapper.ecwSimulatorInit(dwInstanceId, ref dwSimMasterInstanceId);
                if (ECError.EC_NOERROR != dwRes)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.SIMULATOR);
                    return dwRes;
                }
                // A simulator parameter block selects HIL mode and triggers a second native init
                // step; without one the simulator runs as SIL and skips that step. DeinitInstance
                // relies on this distinction to decide whether ecwDeinitSimulator must be called.
                if (oSimulator != null)
                {
                    InternalTypes.SDN_EC_T_SIMULATOR_INIT_PARMS oSimulatorInternal = (InternalTypes.SDN_EC_T_SIMULATOR_INIT_PARMS)CEcWrapperTypes.Conv(oSimulator);

                    // Native code receives only a function pointer, so the delegate behind it must
                    // stay referenced for as long as native code may log through it.
                    IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                    oSimulatorInternal.pfLogMsgCallBack = pfLogMsgCallBack;

                    dwRes = (ECError)CEcWrapper.ecwInitSimulator2(dwSimMasterInstanceId, ref oSimulatorInternal);
                    if (ECError.EC_NOERROR != dwRes)
                    {
                        // Releasing the freshly created simulator keeps a failed second step from
                        // leaving a native object behind; m_tRunMode and m_dwMasterInstanceId are
                        // not touched on this path.
                        CEcWrapper.ecwSimulatorDeinit(dwSimMasterInstanceId);
                        return dwRes;
                    }
                    m_tRunMode = EcRunMode.SimulatorHil;
                }
                else
                {
                    m_tRunMode = EcRunMode.SimulatorSil;
                }
                // The handle and mode are stored only after every native step has succeeded, so
                // DeinitInstance never sees a half-built simulator.
                m_dwMasterInstanceId = dwSimMasterInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                // Translation is switched on only after all steps have succeeded, so the failure
                // paths above have nothing to switch off.
                return ECError.EC_NOERROR;

            }
            else if (oMonitor != null)
            {
                // create monitor
                // ------------------------
                UInt32 dwInitialMonitorInstanceId = 0;
                // Monitor setup follows the same two-step pattern as the simulator. It creates the
                // instance, then initializes it with the converted parameters and the log
                // callback, and deletes the instance again if that second step fails.
                uint dwRes = CEcWrapper.ecwMonitorInit(dwInstanceId, ref dwInitialMonitorInstanceId);
                if (dwRes != 0)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.MONITOR);
                    return (ECError)dwRes;
                }
                InternalTypes.SDN_EC_T_MONITOR_INIT_PARMS oMonitorInternal = (InternalTypes.SDN_EC_T_MONITOR_INIT_PARMS)CEcWrapperTypes.Conv(oMonitor);

                IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                oMonitorInternal.pfLogMsgCallBack = pfLogMsgCallBack;

                dwRes = CEcWrapper.ecwInitMonitor2(dwInitialMonitorInstanceId, ref oMonitorInternal);
                if (dwRes != 0)
                {
                    CEcWrapper.ecwMonitorDeinit(dwInitialMonitorInstanceId);
                    return (ECError)dwRes;
                }
                // store monitor run mode variables
                m_tRunMode = EcRunMode.Monitor;
                // The monitor handle goes into the same field as a master handle, so every
                // instance-based call addresses it the same way.
                m_dwMasterInstanceId = dwInitialMonitorInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                return ECError.EC_NOERROR;

            }
            else if (oRasServer != null)
            {
                // create ras server
                // ------------------------
                m_tRunMode = EcRunMode.RasServer;
                // m_tRunMode is set before the server starts, so after a failed start the object
                // still reports RasServer, and a later DeinitInstance will call RasSrvStop for it.
                ECError dwRes = RasSrvStart(oRasServer);
                if (dwRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.RASSERVER);
                }
                return dwRes;

            }
            else if (oSimulatorRasServer != null)
            {
                // create ras server
                // ------------------------
                m_tRunMode = EcRunMode.SimulatorRasServer;
                // As with the plain RAS server, the mode is recorded before the start call and is
                // kept if the start fails.
                ECError dwRes = SimulatorRasSrvStart(oSimulatorRasServer);
                if (dwRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.SIMULATORRASSERVER);
                }
                return dwRes;

            }
            else if (oMonitorRasServer != null)
            {
                // create monitor ras server
                // ------------------------
                m_tRunMode = EcRunMode.MonitorRasServer;
                // Same order as the other servers: mode first, then start. A failure is logged
                // with the wrapper's last error text and returned unchanged.
                ECError dwRes = MonitorRasSrvStart(oMonitorRasServer);
                if (dwRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.MONITORRASSERVER);
                }
                return dwRes;

            }
            else if (oMbxGatewayServer != null)
            {
                // create mailbox gateway server
                // ------------------------
                m_tRunMode = EcRunMode.MbxGatewaySrv;
                // Unlike the RAS servers, the mailbox gateway server also receives the instance id
                // taken from its parameter object.
                ECError dwRes = MbxGatewaySrvStart(dwInstanceId, oMbxGatewayServer);
                if (dwRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.MBXGATEWAYSERVER);
                }
                return dwRes;
            }
            else if (oDaq != null)
            {
                // create DAQ record
                // ------------------------
                UInt32 dwDaqInstanceId = 0;
                // ecwDaqInit takes no instance id and hands back a fresh DAQ handle, which is
                // deinitialized again if recorder creation fails.
                ECError dwRes = (ECError)CEcWrapper.ecwDaqInit(ref dwDaqInstanceId);
                if (ECError.EC_NOERROR != dwRes)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.DAQ);
                    return dwRes;
                }
                InternalTypes.SDN_EC_T_DAQ_INIT_PARMS oDaqInternal = (InternalTypes.SDN_EC_T_DAQ_INIT_PARMS)CEcWrapperTypes.Conv(oDaq);

                IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                oDaqInternal.pfLogMsgCallBack = pfLogMsgCallBack;

                // Recorder creation is the step that DeinitInstance undoes with ecwDaqRecDelete
                // before it calls ecwDaqDeinit.
                dwRes = (ECError)CEcWrapper.ecwDaqRecCreate2(dwDaqInstanceId, ref oDaqInternal);
                if (ECError.EC_NOERROR != dwRes)
                {
                    CEcWrapper.ecwDaqDeinit(dwDaqInstanceId);
                    return dwRes;
                }
                m_tRunMode = EcRunMode.Daq;
                m_dwMasterInstanceId = dwDaqInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                return ECError.EC_NOERROR;
            }

            else if (oDaqReader != null)
            {
                // create DAQ reader
                // ------------------------
                UInt32 dwDaqInstanceId = 0;
                // The reader path shares the DAQ instance setup with the recorder. Only the create
                // call and the stored mode differ, and DeinitInstance uses that mode to pick
                // ecwDaqReaderDelete.
                ECError dwRes = (ECError)CEcWrapper.ecwDaqInit(ref dwDaqInstanceId);
                if (ECError.EC_NOERROR != dwRes)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.DAQREADER);
                    return dwRes;
                }
                InternalTypes.SDN_EC_T_DAQ_READER_PARMS oDaqInternal = (InternalTypes.SDN_EC_T_DAQ_READER_PARMS)CEcWrapperTypes.Conv(oDaqReader);

                IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                oDaqInternal.pfLogMsgCallBack = pfLogMsgCallBack;

                dwRes = (ECError)CEcWrapper.ecwDaqReaderCreate2(dwDaqInstanceId, ref oDaqInternal);
                if (ECError.EC_NOERROR != dwRes)
                {
                    CEcWrapper.ecwDaqDeinit(dwDaqInstanceId);
                    return dwRes;
                }
                m_tRunMode = EcRunMode.DaqReader;
                m_dwMasterInstanceId = dwDaqInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                return ECError.EC_NOERROR;
            }
            else if (oMaster != null)
            {
                // create master
                // -------------
                m_tRunMode = EcRunMode.Master;

                UInt32 dwInitialMasterInstanceId = 0;
                m_dwMasterInstanceId = dwInstanceId;

                // The false flag is the one difference from the RAS client path, which calls
                // ecwInit with true. The requested id goes in, and the id the native layer assigns
                // replaces it below.
                ECError dwRes = (ECError)CEcWrapper.ecwInit(m_dwMasterInstanceId, false, ref dwInitialMasterInstanceId);
                if (dwRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.MASTER);
                    return dwRes;
                }
                m_dwMasterInstanceId = dwInitialMasterInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                // Cycle times below 10 are raised to 10 before the timing task is started; for
                // example 5 becomes 10, while 1000 is kept. The clamped value feeds only the
                // timing task, because the converted parameter block below still carries the
                // caller's original value.
                UInt32 dwBusCycleTimeUsec = oMaster.dwBusCycleTimeUsec;
                if (dwBusCycleTimeUsec < 10)
                {
                    dwBusCycleTimeUsec = 10;
                }

                // The timing task is started before the master is initialized, so a failure of
                // either step must also undo ecwInit and the translation switch.
                if (bStartTimingTask)
                {
                    // The cycle time is multiplied by 1000 before it is handed over, so a clamped
                    // 1000 becomes 1000000.
                    dwRes = (ECError)CEcWrapper.ecwStartTimingTask(m_dwMasterInstanceId, (int)(dwBusCycleTimeUsec) * 1000, ref m_pvTimingEvent);
                    if (ECError.EC_NOERROR != dwRes)
                    {
                        CEcWrapper.ecwOsDbgMsg("ERROR starting timing task!\n");

                        CEcWrapper.ecwDone(m_dwMasterInstanceId);
                        // Translation was switched on right after ecwInit, so this failure path
                        // turns it off again together with ecwDone.
                        EnableTranslation(false);
                        return dwRes;
                    }
                    // Recorded so DeinitInstance knows the task must be stopped; every path that
                    // stops the task clears it again.
                    m_TimingTaskRunning = true;
                }


                InternalTypes.SDN_EC_T_INIT_MASTER_PARMS oMasterInternal = (InternalTypes.SDN_EC_T_INIT_MASTER_PARMS)CEcWrapperTypes.Conv(oMaster);

                IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                oMasterInternal.pfLogMsgCallBack = pfLogMsgCallBack;

                dwRes = (ECError)CEcWrapper.ecwInitMaster2(m_dwMasterInstanceId, ref oMasterInternal);
                // When master init fails, the timing task is stopped, the master created by ecwInit
                // is released and translation is switched off again; the error code is returned
                // unchanged.
                if (ECError.EC_NOERROR != dwRes)
                {
                    if (bStartTimingTask)
                    {
                        CEcWrapper.ecwStopTimingTask(m_dwMasterInstanceId);
                        m_TimingTaskRunning = false;
                    }
                    CEcWrapper.ecwDone(m_dwMasterInstanceId);
                    EnableTranslation(false);
                }
                // The run mode set at the top of this branch stays Master on both outcomes.
                return dwRes;
            }
            else if (oRasClient != null)
            {
                // RAS_C
                m_tRunMode = EcRunMode.RasClient;
                // The mode and requested id are stored before the shared RAS client is known to
                // exist.
                m_dwMasterInstanceId = dwInstanceId;

                // create ras client connection if first conneciton
                if ((m_dwRasConnectionCounter++) == 0)
                {
                    // The post-increment means only the caller that found the counter at 0 builds
                    // the native RAS client; every later instance just adds its own master
                    // connection to it. A failed client init steps the counter back, so the next
                    // attempt tries again.
                    InternalTypes.SDN_ECMASTERRAS_T_CLNTPARMS oParm = new InternalTypes.SDN_ECMASTERRAS_T_CLNTPARMS();

                    IntPtr pfRasNotification = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativRasEvent);
                    oParm.cpuAffinityMask = 0;
                    oParm.dwAdmStackSize = 4096;
                    oParm.dwAdmPrio = 1;
                    oParm.dwCommThreadStackSize = 1024 * 1024;
                    oParm.pfNotification = pfRasNotification;
                    // Notification context (managed instance)
                    oParm.pvNotifCtxt = IntPtr.Zero;


                    IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                    oParm.pfLogMsgCallBack      = pfLogMsgCallBack;
                    // The client log level comes from the caller's RAS parameters; every other
                    // client setting here is fixed.
                    oParm.dwLogLevel            = (UInt32)oRasClient.dwLogLevel;

                    ECError dwRes = (ECError)CEcWrapper.ecwRasClntInit(ref oParm, false);
                    if (dwRes != ECError.EC_NOERROR)
                    {
                        m_dwRasConnectionCounter--;
                        ReportLastWrapperError(DN_EC_LOG_TYPE.RASCLIENT);
                        return dwRes;
                    }
                    // The instance that opened the native client is remembered in
                    // m_oRasConnectionInstance, which DeinitInstance clears when the last
                    // connection goes away.
                    m_oRasConnectionInstance = this;
                }

                // create master
                // -------------
                UInt32 dwInitialMasterInstanceId = 0;
                m_dwMasterInstanceId             = dwInstanceId;

                ECError dwRasClntRes = (ECError)CEcWrapper.ecwInit(m_dwMasterInstanceId, true, ref dwInitialMasterInstanceId);
                if (dwRasClntRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.RASCLIENT);
                    return dwRasClntRes;
                }
                m_dwMasterInstanceId = dwInitialMasterInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                // The result of registering this object's connection becomes the result of the
                // whole init.
                return RasClntAddConnection(oRasClient);
            }
            else if (oMbxGatewayClient != null)
            {
                // enable mbxGateway client mode
                m_tRunMode = EcRunMode.MbxGateway;
                m_dwMasterInstanceId = dwInstanceId;

                // open the mbxGateway Client, if it hasn't already been opened
                if ((m_dwMbxGatewayConnectionCounter++) == 0)
                {
                    // create gateway client
                    InternalTypes.SDN_EC_T_MBX_GATEWAY_CLNT_PARMS oMbxGatewayClnt = new InternalTypes.SDN_EC_T_MBX_GATEWAY_CLNT_PARMS();

                    // Only the first mailbox gateway client instance (counter 0 before the
                    // post-increment) opens the native gateway client. On failure the counter is
                    // stepped back, so a later call retries.
                    IntPtr pfLogMsgCallBack = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pfNativDbgMsgEvent);
                    oMbxGatewayClnt.pfLogMsgCallBack = pfLogMsgCallBack;
                    oMbxGatewayClnt.dwLogLevel = (UInt32)oMbxGatewayClient.dwLogLevel;

                    ECError dwRes = (ECError)CEcWrapper.ecwMbxGatewayClntInit(ref oMbxGatewayClnt);
                    if (dwRes != ECError.EC_NOERROR)
                    {
                        m_dwMbxGatewayConnectionCounter--;
                        ReportLastWrapperError(DN_EC_LOG_TYPE.MBXGATEWAY);
                        return dwRes;
                    }

                    m_oMbxGatewayConnectionInstance = this;
                }

                // create master
                // -------------
                UInt32 dwInitialMasterInstanceId = 0;
                m_dwMasterInstanceId = dwInstanceId;

                // Unlike the RAS client, this path creates its master through ecwInit2, passing
                // false and then true as its two flags.
                ECError dwMbxGatewayClntRes = (ECError)CEcWrapper.ecwInit2(m_dwMasterInstanceId, false, true, ref dwInitialMasterInstanceId);
                if (dwMbxGatewayClntRes != ECError.EC_NOERROR)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.MBXGATEWAY);
                    return dwMbxGatewayClntRes;
                }
                m_dwMasterInstanceId = dwInitialMasterInstanceId;

                // enable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(true);

                // As with RAS, the result of registering the connection is what the caller gets
                // back.
                return MbxGatewayClntAddConnection(oMbxGatewayClient);
            }
            else
            {
                // libAccess
                m_tRunMode = EcRunMode.LibAccess;

                // ecwInit writes the new id straight into m_dwMasterInstanceId, and the returned
                // value is an error code that is 0 on success. This branch does not enable
                // translation, while DeinitInstance switches it off for every mode other than
                // None.
                UInt32 dwInstId = CEcWrapper.ecwInit(dwInstanceId, false, ref m_dwMasterInstanceId);
                if (dwInstId != 0)
                {
                    ReportLastWrapperError(DN_EC_LOG_TYPE.UNKNOWN);
                }
                return (ECError)dwInstId;
            }
        }

        /// <summary>Deinit the instance properly.</summary>
        /// <returns>Returns an ECError error code.</returns>
        public ECError DeinitInstance()
        {
            // Teardown is driven by m_tRunMode alone. Each failing step returns through
            // ReportErrorCode at once, leaving the mode, the instance list and ecwDone untouched,
            // so the call can be repeated.
            uint dwRes = (uint)ECError.EC_NOERROR;

            // manage RAS connections
            if (m_tRunMode == EcRunMode.RasClient)
            {
                // close master connection
                dwRes = (uint)RasClntRemoveConnection(2000);
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }

                // The shared RAS client is closed only when the last registered connection is
                // removed; the > 0 guard keeps an unbalanced deinit from pushing the counter below
                // zero.
                if (m_dwRasConnectionCounter > 0)
                {
                    m_dwRasConnectionCounter--;
                    if (m_dwRasConnectionCounter == 0)
                    {
                        CEcWrapper.ecwRasClntClose(2000);
                        m_oRasConnectionInstance = null;
                    }
                }
            }

            // manager MbxGateway connections
            if (m_tRunMode == EcRunMode.MbxGateway)
            {
                // close gateway connection
                dwRes = (uint)MbxGatewayClntRemoveConnection();
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }

                // close mailbox gateway client
                if (m_dwMbxGatewayConnectionCounter > 0)
                {
                    // Same reference-count rule as RAS: the gateway client is deinitialized, and
                    // its owner reference cleared, only when the count reaches 0.
                    m_dwMbxGatewayConnectionCounter--;
                    if (m_dwMbxGatewayConnectionCounter == 0)
                    {
                        CEcWrapper.ecwMbxGatewayClntDeinit(2000);
                        m_oMbxGatewayConnectionInstance = null;
                    }
                }
            }

            if (m_tRunMode == EcRunMode.MbxGatewaySrv)
            {
                // The gateway server is stopped with a timeout argument of 3000, as are the three
                // RAS servers below.
                dwRes = (uint)MbxGatewaySrvStop(3000);
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.Master)
            {
                // free associated master resources
                dwRes = CEcWrapper.ecwDeinitMaster(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }

                // stop the timing
                if (m_TimingTaskRunning)
                {
                    // Stopped only if InitInstanceInt started it, which m_TimingTaskRunning
                    // records.
                    dwRes = CEcWrapper.ecwStopTimingTask(m_dwMasterInstanceId);
                    if (dwRes != 0)
                    {
                        return ReportErrorCode((ECError)dwRes);
                    }
                    m_TimingTaskRunning = false;
                }
            }

            if (m_tRunMode == EcRunMode.SimulatorSil || m_tRunMode == EcRunMode.SimulatorHil)
            {
                // Only HIL mode ran ecwInitSimulator2 during init, so only HIL needs
                // ecwDeinitSimulator before the simulator instance is removed.
                if (m_tRunMode == EcRunMode.SimulatorHil)
                {
                    dwRes = CEcWrapper.ecwDeinitSimulator(m_dwMasterInstanceId);
                    if (dwRes != 0)
                    {
                        return ReportErrorCode((ECError)dwRes);
                    }
                }
                // free associated master resources
                dwRes = CEcWrapper.ecwSimulatorDeinit(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.Monitor)
            {
                // Monitor teardown mirrors its init in reverse: it first undoes ecwInitMonitor2,
                // then deletes the instance created by ecwMonitorInit.
                dwRes = CEcWrapper.ecwDeinitMonitor(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
                dwRes = CEcWrapper.ecwMonitorDeinit(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.Daq)
            {
                // The recorder is deleted before the DAQ instance is deinitialized.
                dwRes = CEcWrapper.ecwDaqRecDelete(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
                // free associated DAQ resources
                dwRes = CEcWrapper.ecwDaqDeinit(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.DaqReader)
            {
                // Reader teardown uses the same order as the recorder.
                dwRes = CEcWrapper.ecwDaqReaderDelete(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
                // free associated DAQ resources
                dwRes = CEcWrapper.ecwDaqDeinit(m_dwMasterInstanceId);
                if (dwRes != 0)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            // The server modes are stopped after the instance-based modes; each stop is checked
            // like the other steps and ends the sequence on failure.
            if (m_tRunMode == EcRunMode.RasServer)
            {
                dwRes = (uint)RasSrvStop(3000);
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.SimulatorRasServer)
            {
                dwRes = (uint)SimulatorRasSrvStop(3000);
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            if (m_tRunMode == EcRunMode.MonitorRasServer)
            {
                dwRes = (uint)MonitorRasSrvStop(3000);
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            // Motion state is checked by its handle rather than by run mode, so it is released in
            // whichever mode it was set up.
            if (_motionHandle != IntPtr.Zero)
            {
                dwRes = (uint)DeinitMotion();
                if (dwRes != (uint)ECError.EC_NOERROR)
                {
                    return ReportErrorCode((ECError)dwRes);
                }
            }

            // ecwDone runs for every mode other than None, server modes included, with whatever
            // m_dwMasterInstanceId currently holds.
            if (m_tRunMode != EcRunMode.None)
            {
                // deleting main master deinitializes all sub resources (just calls eccmDone())
                CEcWrapper.ecwDone(m_dwMasterInstanceId);

                // disable the translation system (prevents pointers on string messages to gc from being discovered)
                EnableTranslation(false);
            }
            // The instance list is shared, so it is edited under m_oInstancesLock; the removal
            // happens even when the mode was already None.
            lock (m_oInstancesLock)
            {
                m_oInstances.Remove(this);
            }
            // Resetting the mode last means a second DeinitInstance call skips every mode-based
            // teardown step.
            m_tRunMode = EcRunMode.None;

            // Every failing step has already returned, so dwRes is EC_NOERROR here and this call
            // does not throw.
            return ReportErrorCode((ECError)dwRes);
        }


        /// <summary>Error handling function for internal use.</summary>
        /// <param name="type">The type of the recognized error leading to the method call.</param>
        private void ReportLastWrapperError(DN_EC_LOG_TYPE type)
        {
            // get last error reason
            InternalTypes.SDN_EC_STRING_HLP strRes = new InternalTypes.SDN_EC_STRING_HLP();
            // The wrapper's text is logged only when fetching it succeeds (returns 0); otherwise
            // nothing is logged here, and only the caller's returned error code remains.
            if (CEcWrapper.ecwGetLastWrapperError(ref strRes) == 0)
            {
                // The message is logged at ERROR level under the log type the caller passes, so
                // each run mode's failures appear under its own type.
                ReportDbgMsgNotification(type, DN_EC_LOG_LEVEL.ERROR, strRes.Data);
            }
        }
        /// <summary>Internal method for handling C error reporting scheme.</summary>
        /// <param name="obj">Error code as thrown by the C library.</param>
        /// <returns>An ECError error code.</returns>
        private ECError ConvResAsError(uint obj)
        {
            // The public wrappers funnel their native results through this cast, so a nonzero
            // native code surfaces as the matching ECError or, with exception handling on, as an
            // exception.
            return ReportErrorCode((ECError)obj);
        }
        /// <summary>Internal method for integrating ECError error codes.</summary>
        /// <param name="eErrCode">An ECError error code.</param>
        /// <returns>An ECError error code.</returns>
        protected ECError ReportErrorCode(ECError eErrCode)
        {
            // EC_NOERROR is always returned as is. Any other code throws CEcWrapperDotNetException
            // carrying its text when EnableExceptionHandling is set, and is returned otherwise.
            if (EnableExceptionHandling && eErrCode != ECError.EC_NOERROR)
            {
                throw new CEcWrapperDotNetException(eErrCode, GetErrorText(eErrCode));
            }
            else
            {
                return eErrCode;
            }
        }

        /// <summary>Connects two EtherCAT ports.</summary>
        /// <param name="wCfgFixedAddress1">Fixed bus NodeAddress of the source EC-Master. Must be set to 0xffff for source ENI.</param>
        /// <param name="byPort1">Connection port of the source EC-Master.</param>
        /// <param name="wCfgFixedAddress2">Fixed bus NodeAddress of the destination EC-Master. Must be set to 0xffff for destination ENI.</param>
        /// <param name="byPort2">Connection port of the destination EC-Master.</param>
        /// <returns>Returns an ECError error code.</returns>
        public ECError ConnectPorts(UInt16 wCfgFixedAddress1, byte byPort1, UInt16 wCfgFixedAddress2, byte byPort2)
        {
            // Conversion
            UInt16 xwCfgFixedAddress1 = (UInt16)CEcWrapperTypes.Conv(wCfgFixedAddress1);
            // Each argument passes through CEcWrapperTypes.Conv and is cast back to its own type
            // before the native call, which also receives this object's instance id.
            byte xbyPort1 = (byte)CEcWrapperTypes.Conv(byPort1);
            UInt16 xwCfgFixedAddress2 = (UInt16)CEcWrapperTypes.Conv(wCfgFixedAddress2);
            byte xbyPort2 = (byte)CEcWrapperTypes.Conv(byPort2);
            // Function Call, Conversion and Error handling
            return ConvResAsError(CEcWrapper.ecwConnectPorts2(this.m_dwMasterInstanceId, xwCfgFixedAddress1, xbyPort1, xwCfgFixedAddress2, xbyPort2));
        }

        // ecmcom API: Performance Measurements
        /// <summary>Creates a performance measurement object.</summary>
        /// <param name="pPerfMeasAppParms">As defined by API.</param>
        /// <param name="ppvPerfMeas">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppCreate(DN_EC_T_PERF_MEAS_APP_PARMS pPerfMeasAppParms, out IntPtr ppvPerfMeas)
        {
            // The public parameter object is converted to its internal struct, which is passed by
            // reference to the native create call.
            InternalTypes.SDN_EC_T_PERF_MEAS_APP_PARMS xpPerfMeasAppParms = (InternalTypes.SDN_EC_T_PERF_MEAS_APP_PARMS)CEcWrapperTypes.Conv(pPerfMeasAppParms);
            // The out handle starts as zero and is copied back from the native result whether or
            // not creation succeeded, so on failure it holds whatever the native call left there.
            ppvPerfMeas = IntPtr.Zero;
            IntPtr xppvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(ppvPerfMeas);
            ECError _res_ = ConvResAsError(CEcWrapper.ecwPerfMeasAppCreate(this.m_dwMasterInstanceId, ref xpPerfMeasAppParms, ref xppvPerfMeas));
            ppvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(xppvPerfMeas);
            return _res_;
        }

        /// <summary>Deletes a performance measurement object.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppDelete(IntPtr pvPerfMeas)
        {
            // Delete, start, end and reset address a measurement object by the pointer from
            // PerfMeasAppCreate (plus an index for the last three), and none of them changes
            // managed state.
            IntPtr xpvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(pvPerfMeas);
            return ConvResAsError(CEcWrapper.ecwPerfMeasAppDelete(this.m_dwMasterInstanceId, xpvPerfMeas));
        }

        /// <summary>Starts a performance measurement.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppStart(IntPtr pvPerfMeas, uint dwIndex)
        {
            IntPtr xpvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(pvPerfMeas);
            UInt32 xdwIndex = (UInt32)CEcWrapperTypes.Conv(dwIndex);
            return ConvResAsError(CEcWrapper.ecwPerfMeasAppStart(this.m_dwMasterInstanceId, xpvPerfMeas, xdwIndex));
        }

        /// <summary>Ends a performance measurement.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppEnd(IntPtr pvPerfMeas, uint dwIndex)
        {
            IntPtr xpvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(pvPerfMeas);
            UInt32 xdwIndex = (UInt32)CEcWrapperTypes.Conv(dwIndex);
            return ConvResAsError(CEcWrapper.ecwPerfMeasAppEnd(this.m_dwMasterInstanceId, xpvPerfMeas, xdwIndex));
        }

        /// <summary>Resets a performance measurement.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppReset(IntPtr pvPerfMeas, uint dwIndex)
        {
            IntPtr xpvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(pvPerfMeas);
            UInt32 xdwIndex = (UInt32)CEcWrapperTypes.Conv(dwIndex);
            return ConvResAsError(CEcWrapper.ecwPerfMeasAppReset(this.m_dwMasterInstanceId, xpvPerfMeas, xdwIndex));
        }

        /// <summary>Retrieves performance measurement values.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <param name="pPerfMeasVal">As defined by API.</param>
        /// <param name="pPerfMeasHistogram">As defined by API.</param>
        /// <param name="dwPerfMeasNumOf">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppGetRaw(IntPtr pvPerfMeas, uint dwIndex, DN_EC_T_PERF_MEAS_VAL[] pPerfMeasVal, DN_EC_T_PERF_MEAS_HISTOGRAM[] pPerfMeasHistogram, uint dwPerfMeasNumOf)
        {
            // Both result arrays are optional: a null array reaches native code as a null buffer
            // and is skipped afterwards. A non-null array must have exactly dwPerfMeasNumOf
            // entries; for example, 3 entries with dwPerfMeasNumOf 3 is accepted, while 2 is
            // refused.
            InternalTypes.SDN_EC_T_PERF_MEAS_VAL[] xpPerfMeasVal = null;
            byte[] xpPerfMeasValBytes = null;
            if (pPerfMeasVal != null)
            {
                if (pPerfMeasVal.LongLength != (Int64)dwPerfMeasNumOf)
                {
                    // This early return bypasses ReportErrorCode, so the code is returned rather
                    // than thrown even with exception handling on.
                    return ECError.EC_INVALIDPARM;
                }
                // create buffer for return of pPerfMeasVal structures
                xpPerfMeasVal = new InternalTypes.SDN_EC_T_PERF_MEAS_VAL[dwPerfMeasNumOf];
                // Native code fills a flat byte buffer laid out like the internal struct array,
                // and the structs are rebuilt from it after the call.
                xpPerfMeasValBytes = CEcWrapperTypes.ConvStructArrayToBytes(xpPerfMeasVal);
            }
            InternalTypes.SDN_EC_T_PERF_MEAS_HISTOGRAM[] xpPerfMeasHistogram = null;
            byte[] xpPerfMeasHistogramBytes = null;
            if (pPerfMeasHistogram != null)
            {
                if (pPerfMeasHistogram.LongLength != (Int64)dwPerfMeasNumOf)
                {
                    return ECError.EC_INVALIDPARM;
                }
                // create buffer for return of pPerfMeasHistogram structures
                xpPerfMeasHistogram = (InternalTypes.SDN_EC_T_PERF_MEAS_HISTOGRAM[])CEcWrapperTypes.Conv(pPerfMeasHistogram);
                // Unlike the value buffer, the histogram buffer starts from the caller's converted
                // entries rather than from empty structs, so their content is what native code
                // receives.
                xpPerfMeasHistogramBytes = CEcWrapperTypes.ConvStructArrayToBytes(xpPerfMeasHistogram);
            }
            // array return
            ECError _res_ = ConvResAsError(CEcWrapper.ecwPerfMeasAppGetRaw(this.m_dwMasterInstanceId, pvPerfMeas, dwIndex, xpPerfMeasValBytes, xpPerfMeasHistogramBytes, dwPerfMeasNumOf));
            // Results are copied back only on success; on failure the caller's arrays keep their
            // old entries.
            if (_res_ == 0)
            {
                if (pPerfMeasVal != null)
                {
                    // convert from byte array to struct
                    xpPerfMeasVal = (InternalTypes.SDN_EC_T_PERF_MEAS_VAL[])CEcWrapperTypes.ConvStructArrayFromBytes(xpPerfMeasValBytes, xpPerfMeasVal);
                    // Each converted entry replaces the caller's element in place, so the caller
                    // sees the results through the array it passed.
                    for (UInt32 i = 0; i < dwPerfMeasNumOf; i++)
                    {
                        // convert internal structure to public structure
                        DN_EC_T_PERF_MEAS_VAL pPerfMeasVal_i = (DN_EC_T_PERF_MEAS_VAL)CEcWrapperTypes.Conv(xpPerfMeasVal[i]);
                        pPerfMeasVal[(Int32)i] = pPerfMeasVal_i;
                    }
                }
                if (pPerfMeasHistogram != null)
                {
                    // convert from byte array to struct
                    xpPerfMeasHistogram = (InternalTypes.SDN_EC_T_PERF_MEAS_HISTOGRAM[])CEcWrapperTypes.ConvStructArrayFromBytes(xpPerfMeasHistogramBytes, xpPerfMeasHistogram);
                    for (UInt32 i = 0; i < dwPerfMeasNumOf; i++)
                    {
                        // convert internal structure to public structure
                        DN_EC_T_PERF_MEAS_HISTOGRAM pPerfMeasHistogram_i = (DN_EC_T_PERF_MEAS_HISTOGRAM)CEcWrapperTypes.Conv(xpPerfMeasHistogram[i]);
                        pPerfMeasHistogram[i] = pPerfMeasHistogram_i;
                        // check if histogram is enabled
                        if (pPerfMeasHistogram[i].aBins != IntPtr.Zero)
                        {
                            // A non-zero aBins means native code returned a bin array. Its
                            // dwBinCount values are copied one by one, each fetched at element
                            // size 4, into the managed aBinsObj. The native array is then
                            // released, so callers read the bins from aBinsObj.
                            pPerfMeasHistogram[i].aBinsObj = new UInt32[pPerfMeasHistogram[i].dwBinCount];
                            for (uint j = 0; j < pPerfMeasHistogram[i].dwBinCount; j++)
                            {
                                // convert pointer representation into object representation
                                IntPtr pBin = IntPtr.Zero;
                                CEcWrapper.ecwGetObjectByIdx(pPerfMeasHistogram[i].aBins, j, 4 /*sizeof(UInt32)*/, ref pBin);
                                pPerfMeasHistogram[i].aBinsObj[j] = (uint)System.Runtime.InteropServices.Marshal.PtrToStructure(pBin, typeof(UInt32));
                            }
                            // free object 
                            CEcWrapper.ecwFreeObject(pPerfMeasHistogram[i].aBins);
                        }
                    }
                }
            }
            return _res_;
        }

        /// <summary>Retrieves performance measurement informations.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <param name="pPerfMeasInfo">As defined by API.</param>
        /// <param name="dwPerfMeasNumOf">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppGetInfo(IntPtr pvPerfMeas, uint dwIndex, out DN_EC_T_PERF_MEAS_INFO[] pPerfMeasInfo, uint dwPerfMeasNumOf)
        {
            // The out array stays null unless the native call succeeds.
            pPerfMeasInfo = null;
            // prepare array
            InternalTypes.SDN_EC_T_PERF_MEAS_INFO[] xpPerfMeasInfo = new InternalTypes.SDN_EC_T_PERF_MEAS_INFO[dwPerfMeasNumOf];
            // convert to byte array
            byte[] xpPerfMeasInfoBytes = CEcWrapperTypes.ConvStructArrayToBytes(xpPerfMeasInfo);
            // dwPerfMeasNumOf sets both the buffer size allocated above and the count passed to
            // native code, so on success the returned array has exactly that many entries.
            ECError _res_ = ConvResAsError(CEcWrapper.ecwPerfMeasAppGetInfo(this.m_dwMasterInstanceId, pvPerfMeas, dwIndex, xpPerfMeasInfoBytes, dwPerfMeasNumOf));
            if (_res_ == 0)
            {
                // convert from byte array to struct
                xpPerfMeasInfo = (InternalTypes.SDN_EC_T_PERF_MEAS_INFO[])CEcWrapperTypes.ConvStructArrayFromBytes(xpPerfMeasInfoBytes, xpPerfMeasInfo);
                // convert struct to public defined structs
                pPerfMeasInfo = (DN_EC_T_PERF_MEAS_INFO[])CEcWrapperTypes.Conv(xpPerfMeasInfo);
            }
            return _res_;
        }

        /// <summary>Get number of performance measurement objects.</summary>
        /// <param name="pvPerfMeas">As defined by API.</param>
        /// <param name="pdwNumOf">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasAppGetNumOf(IntPtr pvPerfMeas, out uint pdwNumOf)
        {
            IntPtr xpvPerfMeas = (IntPtr)CEcWrapperTypes.Conv(pvPerfMeas);
            // The count is copied back even on failure; it then holds whatever the native call
            // left in it, starting from 0.
            pdwNumOf = 0;
            uint xpdwNumOf = (UInt32)CEcWrapperTypes.Conv(pdwNumOf);
            ECError _res_ = ConvResAsError(CEcWrapper.ecwPerfMeasAppGetNumOf(this.m_dwMasterInstanceId, xpvPerfMeas, ref xpdwNumOf));
            pdwNumOf = xpdwNumOf;
            return _res_;
        }

        /// <summary>Reset performance measurement object.</summary>
        /// <param name="dwTaskId">As defined by API.</param>
        /// <param name="dwIndex">As defined by API.</param>
        /// <returns>As defined by API.</returns>
        public ECError PerfMeasResetByTaskId(uint dwTaskId, uint dwIndex)
        {
            // Resets by task id and index, instead of by a measurement object pointer.
            UInt32 xdwTaskId = (UInt32)CEcWrapperTypes.Conv(dwTaskId);
            UInt32 xdwIndex = (UInt32)CEcWrapperTypes.Conv(dwIndex);
            return ConvResAsError(CEcWrapper.ecwPerfMeasResetByTaskId(this.m_dwMasterInstanceId, xdwTaskId, xdwIndex));
        }
    }
}
