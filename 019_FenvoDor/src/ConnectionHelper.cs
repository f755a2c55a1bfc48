/*
 * Translates a ControllerData's connection settings into two interop structures: an interface
 * parameter block and a connect-info block. Each structure's size field is set from Marshal.SizeOf
 * first, then the first enabled link kind, checked in the order Ethernet, serial, CAN, Jetway,
 * PCPPLC, fills the interface fields; controller type and the old-protocol flag are set in every
 * case.
 */
using System;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Jet64DotNet;
using static Solnolia.Jet64DotNet.Jet32;

namespace FenvoDor
{
    public class ConnectionHelper
    {
        public static void FillInterfaceParam(ControllerData cData, bool bForceSTX,
                                              out INTERFACEPARAMWDotNet interfaceParam, out CONNECTINFODotNet connectInfo)
        {
            interfaceParam = new INTERFACEPARAMWDotNet();
            connectInfo = new CONNECTINFODotNet();
            connectInfo.dwSize = (UInt32)Marshal.SizeOf(connectInfo);
            interfaceParam.dwStructSize = (UInt32)Marshal.SizeOf(interfaceParam);

            if (cData.Ethernet)
            {
                // bForceSTX switches Ethernet and CAN to their PCOM interface variants; serial,
                // Jetway and PCPPLC ignore it.
                interfaceParam.jet32Interface = bForceSTX ? JET32INTERFACEDotNet.ETHERNET_PCOM : JET32INTERFACEDotNet.ETHERNET;
                interfaceParam.connectParam.dwTimeout = (uint)cData.EthernetTimeout;
                // A port text of "default" leaves 0; any other text must parse as a number from 0
                // to 65535 or Convert.ToUInt16 throws.
                ushort port = 0;
                if (cData.EthernetPortnumber != "default")
                {
                    port = Convert.ToUInt16(cData.EthernetPortnumber);
                }

                // Only when the plain ETHERNET interface is chosen (bForceSTX false) does a
                // non-default EthernetPortnumberPCOM replace the port; with bForceSTX true the
                // general port stays.
                if (interfaceParam.jet32Interface == JET32INTERFACEDotNet.ETHERNET && cData.EthernetPortnumberPCOM != "default")
                {
                    port = Convert.ToUInt16(cData.EthernetPortnumberPCOM);
                }

                interfaceParam.wPortAddress = port;
                bool bTryHostName;
                // The second argument passes whether the host is big-endian.
                interfaceParam.ulIPAddress = IPHelper.ParseIPAddress(cData.EthernetIPAddress, !BitConverter.IsLittleEndian, out bTryHostName);
                // The same port is used for the send and TCP send fields, while the receive port
                // is 0.
                interfaceParam.wSendPortNo = port;
                interfaceParam.wRecvPortNo = 0;
                interfaceParam.wTCPSendPortNo = port;
                // Convert.ToInt32 of a bool yields 1 or 0 for the interop field.
                interfaceParam.bUseTcpIp = Convert.ToInt32(cData.TryTCP);
            }
            else if (cData.Serial)
            {
                interfaceParam.jet32Interface = JET32INTERFACEDotNet.SERIAL;
                interfaceParam.connectParam.dwBaudrate = (uint)cData.SerialBaudrate;
                interfaceParam.connectParam.dwTimeout = (uint)cData.SerialTimeout;
                interfaceParam.nInterfaceNo = cData.SerialCOMPort;
                interfaceParam.wPortAddress = cData.SerialPortnumber != "default" ? Convert.ToUInt16(cData.SerialPortnumber) : (ushort)0;
            }
            else if (cData.CAN)
            {
                interfaceParam.jet32Interface = bForceSTX ? JET32INTERFACEDotNet.CAN_PCOM : JET32INTERFACEDotNet.CAN;
                interfaceParam.byCanNodeId = (byte)cData.CANNodeId;
                interfaceParam.nCanHw = cData.CANHardwareId;
                interfaceParam.connectParam.dwBaudrate = (uint)cData.CANBaudrate;
                interfaceParam.connectParam.dwTimeout = (uint)cData.CANTimeout;
                interfaceParam.dwCanIOPort = (uint)cData.CANIOPort;
                interfaceParam.wCanInterrupt = (ushort)cData.CANInterrupt;
                interfaceParam.nCanDeviceIdx = cData.CANDeviceIdx;
                interfaceParam.nCanInterfaceIdx = cData.CANInterfaceIdx;
            }
            else if (cData.Jetway)
            {
                interfaceParam.jet32Interface = JET32INTERFACEDotNet.JETWAY;
                interfaceParam.connectParam.dwBaudrate = (uint)cData.JetwayBaudrate;
                interfaceParam.connectParam.dwTimeout = (uint)cData.JetwayTimeout;
                interfaceParam.nInterfaceNo = cData.JetwayNumber;
                interfaceParam.wPortAddress = cData.JetwayPortnumber != "default" ? Convert.ToUInt16(cData.JetwayPortnumber) : (ushort)0;
            }
            else if (cData.PCPPLC)
            {
                interfaceParam.jet32Interface = JET32INTERFACEDotNet.PCPPLC;
                interfaceParam.connectParam.dwBaudrate = (uint)cData.PCPPLCBaudrate;
                interfaceParam.connectParam.dwTimeout = (uint)cData.PCPPLCTimeout;
                interfaceParam.nInterfaceNo = cData.PCPPLCNumber;
                interfaceParam.wPortAddress = cData.PCPPLCPortnumber != "default" ? Convert.ToUInt16(cData.PCPPLCPortnumber) : (ushort)0;
            }

            // Set after the chain, so a ControllerData with none of the link flags still gets
            // controller type and protocol flag, with the interface left at the structure's
            // default.
            interfaceParam.nControllerType = cData.CtrlType;

            interfaceParam.connectParam.dwSize = (uint)Marshal.SizeOf(interfaceParam.connectParam);
            interfaceParam.connectParam.bForceOldProtocol = Convert.ToInt32(cData.OldProtocol);
        }
    }
}
