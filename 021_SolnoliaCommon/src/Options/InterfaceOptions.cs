/*
 * Persists the default connection settings for serial, Ethernet and CAN interfaces through
 * RegistryHelper. Each getter builds a new JetConnectionParam object from the stored values (or
 * the given defaults) plus fixed constructor arguments. Each setter stores only the fields its
 * getter reads back. Constructor arguments such as the leading 254 and the trailing boolean flags
 * are therefore never persisted and come back the same every time.
 */
using Solnolia.Common.Jet32;
using Solnolia.Common.Options.Interfaces;
using System.Net;

namespace Solnolia.Common.Options
{
    public class InterfaceOptions : IInterfaceOptions
    {
        public JetConnectionParam.Serial SerialDefaultParameters
        {
            get
            {
                var baudrate = RegistryHelper.GetTypedValue("Interfaces\\Serial", "Baudrate", 9600);
                var com = RegistryHelper.GetTypedValue("Interfaces\\Serial", "Number", 1);
                var timeout = RegistryHelper.GetTypedValue("Interfaces\\Serial", "Timeout", 4000);

                // With nothing stored this gives COM port 1, 9600 baud and timeout 4000. COMPort
                // is written back under the name Number.
                return new JetConnectionParam.Serial(254, com, 0, baudrate, timeout, false);
            }
            set
            {
                RegistryHelper.SetValue("Interfaces\\Serial", "Baudrate", value.Baudrate);
                RegistryHelper.SetValue("Interfaces\\Serial", "Number", value.COMPort);
                RegistryHelper.SetValue("Interfaces\\Serial", "Timeout", value.Timeout);
            }
        }
        public JetConnectionParam.Ethernet EthernetDefaultParameters
        {
            get
            {
                // The stored text goes through IPAddress.Parse, which throws FormatException if it
                // is not a valid address.
                var ipStr = RegistryHelper.GetTypedValue("Interfaces\\Ethernet", "IPAddress", "192.168.10.15");
                var portAddress = RegistryHelper.GetTypedValue("Interfaces\\Ethernet", "PortAddress", 0);
                var timeout = RegistryHelper.GetTypedValue("Interfaces\\Ethernet", "Timeout", 2000);

                return new JetConnectionParam.Ethernet(254, IPAddress.Parse(ipStr), portAddress, timeout, false, false);
            }
            set
            {
                // IP is stored through ToString, which yields text that IPAddress.Parse in the
                // getter accepts.
                RegistryHelper.SetValue("Interfaces\\Ethernet", "IPAddress", value.IP.ToString());
                RegistryHelper.SetValue("Interfaces\\Ethernet", "PortAddress", value.Port);
                RegistryHelper.SetValue("Interfaces\\Ethernet", "Timeout", value.Timeout);
            }
        }
        public JetConnectionParam.JetCAN CanDefaultParameters
        {
            get
            {
                var canInterfaceIndex = RegistryHelper.GetTypedValue("Interfaces\\CAN", "CanInterfaceIndex", 1);
                var canDeviceIndex = RegistryHelper.GetTypedValue("Interfaces\\CAN", "CanDeviceIndex", 1);
                var baudrate = RegistryHelper.GetTypedValue("Interfaces\\CAN", "Baudrate", 250);
                var interrupt = RegistryHelper.GetTypedValue("Interfaces\\CAN", "CANInterrupt", 0);
                var ioport = RegistryHelper.GetTypedValue("Interfaces\\CAN", "CANIOPort", 0);
                var canNodeId = RegistryHelper.GetTypedValue("Interfaces\\CAN", "CanNodeID", 127);
                var timeout = RegistryHelper.GetTypedValue("Interfaces\\CAN", "Timeout", 4000);

                // The argument order differs from the read order above: node ID comes second and
                // baudrate fourth, and the device and interface indexes follow the interrupt.
                return new JetConnectionParam.JetCAN(
                    254,
                    canNodeId,
                    0,
                    baudrate,
                    timeout,
                    ioport,
                    interrupt,
                    canDeviceIndex,
                    canInterfaceIndex,
                    false,
                    false
                    );
            }
            set
            {
                // Writes the same seven value names that the getter reads, under the same CAN key.
                RegistryHelper.SetValue("Interfaces\\CAN", "CanInterfaceIndex", value.CanInterfaceIndex);
                RegistryHelper.SetValue("Interfaces\\CAN", "CanDeviceIndex", value.CanDeviceIndex);
                RegistryHelper.SetValue("Interfaces\\CAN", "Baudrate", value.Baudrate);
                RegistryHelper.SetValue("Interfaces\\CAN", "CANInterrupt", value.Interrupt);
                RegistryHelper.SetValue("Interfaces\\CAN", "CANIOPort", value.IOPort);
                RegistryHelper.SetValue("Interfaces\\CAN", "CanNodeID", value.NodeId);
                RegistryHelper.SetValue("Interfaces\\CAN", "Timeout", value.Timeout);
            }
        }
    }
}
