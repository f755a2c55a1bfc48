/*
 * Exposes controller and connection settings as properties that read from and write to the
 * registry through RegistryHelper on every access, with no caching. Simple properties map to one
 * value under the Controller key and fall back to a default when that value is missing. The three
 * connection-parameter properties build a new JetConnectionParam object from several values under
 * Controller\Interfaces on each get. Their setters write those values back, but never the
 * controller type.
 */
using System.Net;
using Solnolia.Common.Jet32;
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class ControllerOptions : IControllerOptions
    {
        public string PcomId
        {
            // Returns the stored Type value as a string, with "54" when it is absent. The
            // connection parameters read the same key as an int with default 25, so with no stored
            // value PcomId reports "54" while the connection objects get 25.
            get { return RegistryHelper.GetTypedValue("Controller", "Type", "54"); }
            set { RegistryHelper.SetValue("Controller", "Type", value); }
        }

        public string Version
        {
            get { return RegistryHelper.GetTypedValue("Controller", "Version", "0.00"); }
            set { RegistryHelper.SetValue("Controller", "Version", value); }
        }

        public bool Autorun
        {
            get { return RegistryHelper.GetTypedValue("Controller", "AutoRun", true); }
            set { RegistryHelper.SetValue("Controller", "AutoRun", value); }
        }

        public bool Autoflash
        {
            get { return RegistryHelper.GetTypedValue("Controller", "Autoflash", true); }
            set { RegistryHelper.SetValue("Controller", "Autoflash", value); }
        }

        public bool VersionDetection
        {
            get { return RegistryHelper.GetTypedValue("Controller", "OnlineVersionDetection", true); }
            set { RegistryHelper.SetValue("Controller", "OnlineVersionDetection", value); }
        }

        public int InterfaceType
        {
            // Stored under the Controller\Interfaces subkey rather than Controller, and read as an
            // int with default 3.
            get { return RegistryHelper.GetTypedValue("Controller\\Interfaces", "CurrentType", 3); }
            set { RegistryHelper.SetValue("Controller\\Interfaces", "CurrentType", value); }
        }

        public JetConnectionParam.Serial SerialConnectionParam
        {
            get
            {
                // The controller type is read on every get, so a changed Type shows up in the next
                // connection object. Defaults are baud rate 9600, COM port 1 and timeout 4000.
                var controllerType = RegistryHelper.GetTypedValue("Controller", "Type", 25);
                var baudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Baudrate", 9600);
                var comPort = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Number", 1);
                var timeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Serial", "Timeout", 4000);

                // The third argument is fixed at 0 and the last flag at false; neither comes from
                // the registry.
                return new JetConnectionParam.Serial(controllerType, comPort, 0, baudrate, timeout, false);
            }
            set
            {
                // Only baud rate, port number and timeout are persisted; the controller type
                // inside value is not stored.
                RegistryHelper.SetValue("Controller\\Interfaces\\Serial", "Baudrate", value.Baudrate);
                RegistryHelper.SetValue("Controller\\Interfaces\\Serial", "Number", value.COMPort);
                RegistryHelper.SetValue("Controller\\Interfaces\\Serial", "Timeout", value.Timeout);
            }
        }

        public JetConnectionParam.Ethernet EthernetConnectionParam
        {
            get
            {
                var controllerType = RegistryHelper.GetTypedValue("Controller", "Type", 25);
                var ipAddress = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "IPAddress", "192.168.10.15");
                var port = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "PortAddress", 0);
                var timeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\Ethernet", "Timeout", 2000);
                    
                IPAddress ip;
                // A missing or empty IPAddress value is replaced by a fixed fallback string before
                // parsing; if parsing fails, ip is null and is passed to the connection object as
                // it is.
                IPAddress.TryParse(string.IsNullOrEmpty(ipAddress) ? "0. 0. 0. 0" : ipAddress, out ip);

                return new JetConnectionParam.Ethernet(controllerType, ip, port, timeout, false, false);
            }
            set
            {
                // value.IP must be non-null; it is written in its ToString form, which the getter
                // parses back.
                RegistryHelper.SetValue("Controller\\Interfaces\\Ethernet", "IPAddress", value.IP.ToString());
                RegistryHelper.SetValue("Controller\\Interfaces\\Ethernet", "PortAddress", value.Port);
                RegistryHelper.SetValue("Controller\\Interfaces\\Ethernet", "Timeout", value.Timeout);
            }
        }

        public JetConnectionParam.JetCAN CanConnectionParam
        {
            get
            {
                var controllerType = RegistryHelper.GetTypedValue("Controller", "Type", 25);
                var canInterfaceIndex = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanInterfaceIndex", 1);
                var canDeviceIndex = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanDeviceIndex", 1);
                var baudrate = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "Baudrate", 250);
                var interrupt = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CANInterrupt", 0);
                var ioPort = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CANIOPort", 0);
                var nodeId = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "CanNodeID", 127);
                var timeout = RegistryHelper.GetTypedValue("Controller\\Interfaces\\CAN", "Timeout", 4000);
                // Defaults when values are absent: interface and device index 1, baud rate 250,
                // node ID 127, timeout 4000, and interrupt and I/O port 0.
                return new JetConnectionParam.JetCAN(controllerType, nodeId, 0, baudrate, timeout, ioPort, interrupt, canDeviceIndex, canInterfaceIndex, false, false);
            }
            set
            {
                // Seven values are written one by one; the controller type from value is not
                // stored.
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "CanInterfaceIndex", value.CanInterfaceIndex);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "CanDeviceIndex", value.CanDeviceIndex);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "Baudrate", value.Baudrate);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "CANInterrupt", value.Interrupt);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "CANIOPort", value.IOPort);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "CanNodeID", value.NodeId);
                RegistryHelper.SetValue("Controller\\Interfaces\\CAN", "Timeout", value.Timeout);
            }
        }
    }
}
