/*
 * Describes how to reach a controller. A base class holds the shared settings: display name,
 * controller type and the controller info looked up from it, timeout, old-protocol flag and
 * selected interface. Nested subclasses add the fields of each link kind: Ethernet, serial,
 * JetCAN, Jetway and PCPPLC. Each subclass formats its own text form, mostly derives its hash code
 * from that text, and defines equality over its own fields plus the shared ones checked by
 * BaseEquals. A small helper maps an interface type to its flag value.
 */
using System;
using System.Net;

namespace Solnolia.Common.Jet32
{
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Properties;

    /// <summary>
    /// Beinhaltet alle Parameter für die jeweilige Verbindung
    /// </summary>
    public class JetConnectionParam
    {
        /// <summary>
        /// Protected, so instances come from subclasses. The controller info is looked up from the
        /// type number, and the interface selection starts at None.
        /// </summary>
        protected JetConnectionParam(string displayName, int controllerType, int timeout, bool oldProtocol)
        {
            DisplayName = displayName;
            ControllerType = controllerType;
            Timeout = timeout;
            OldProtocol = oldProtocol;
            ControllerInfo = Hardware.ControllerType.Get(controllerType);
            SelectedInterface = InterfaceFlagType.None;
        }

        public class Ethernet : JetConnectionParam
        {
            /// <summary>
            /// Every Ethernet parameter set starts with these mask and gateway values; no
            /// constructor takes others, and the setters are private.
            /// </summary>
            private static readonly System.Net.IPAddress DefaultNetworkMask = System.Net.IPAddress.Parse("255.255.255.0");
            private static readonly System.Net.IPAddress DefaultGateway = System.Net.IPAddress.Parse("0.0.0.0");

            /// <summary>
            /// Default port (0) and a timeout of 2000 ms.
            /// </summary>
            public Ethernet(int controllerType, IPAddress ip)
                : this(controllerType, ip, 0, 2000)
            {
            }

            public Ethernet(int controllerType, IPAddress ip, int port, int timeout, bool tryTCP = false, bool oldProtocol = false)
                : this(controllerType, ip, port, timeout, tryTCP, false, oldProtocol)
            {
                // The chain first passes forceSTX as false, then this replaces it with whether the
                // looked-up controller interprets STX, leaving it false when no controller info is
                // known. Only the seven-argument constructor lets the caller choose it.
                ForceSTX = ControllerInfo != null && ControllerInfo.InterpreterLanguage == InterpreterLanguage.STX;
            }

            /// <summary>
            /// With DelayedInit the caller opens the connection itself (IJet32Adapter.Connect).
            /// </summary>
            public Ethernet(int controllerType, IPAddress ip, int port, int timeout, bool? DelayedInit)
                : this(controllerType, ip, port, timeout)
            {
                // A null argument counts as false. Port, timeout and the STX flag come from the
                // four-argument chain, which sets tryTCP and oldProtocol to false.
                this.DelayedInit = DelayedInit == true;
            }

            public Ethernet(int controllerType, IPAddress ip, int port, int timeout, bool tryTCP, bool forceSTX, bool oldProtocol)
                : base(Resources.InterfaceTypeEthernet, controllerType, timeout, oldProtocol)
            {
                IP = ip;
                NetworkMask = DefaultNetworkMask;
                Gateway = DefaultGateway;

                Port = port;
                TryTCP = tryTCP;
                ForceSTX = forceSTX;
            }

            public IPAddress IP { get; private set; }
            public IPAddress NetworkMask { get; private set; }
            public IPAddress Gateway { get; private set; }

            public int Port { get; private set; }
            public bool TryTCP { get; private set; }
            public bool ForceSTX { get; private set; }
            public bool DelayedInit { get; private set; }

            public override string ToString()
            {
                // A port of 0 adds nothing; any other port is appended after a colon. This text
                // also feeds the hash code and equality.
                return string.Format("{0} IP: {1}{2}", DisplayName, (IP == null ? "<No IP>" : IP.ToString()), (Port == 0 ? "" : ":" + Port.ToString()));
            }

            public override int GetHashCode()
            {
                // The hash comes from the same text that Equals compares, so equal objects share a
                // hash.
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Ethernet);
            }

            // for this class
            public bool Equals(Ethernet obj)
            {
                // Network mask, gateway and DelayedInit take no part in equality; controller type,
                // timeout and protocol flag are checked by BaseEquals.
                return obj != null
                    && ToString().Equals(obj.ToString())
                    && obj.TryTCP == TryTCP
                    && obj.ForceSTX == ForceSTX
                    && BaseEquals(obj);
            }
        }

        public class Serial : JetConnectionParam
        {
            public Serial(int controllerType, int comPort, int port, int baudRate, int timeout, bool oldProtocol)
                : base(Resources.InterfaceTypeSerial, controllerType, timeout, oldProtocol)
            {
                COMPort = comPort;
                Port = port;
                Baudrate = baudRate;
            }

            public int COMPort { get; private set; }
            public int Port { get; private set; }
            public int Baudrate { get; private set; }

            public override string ToString()
            {
                // Lists every field after the display name; for example, COM port 2, port 0 and
                // 19200 baud give "ComPort=2 Port=0 Baudrate=19200".
                return string.Format("{0}: ComPort={1} Port={2} Baudrate={3}", DisplayName, COMPort, Port, Baudrate);
            }

            public override int GetHashCode()
            {
                // base.GetHashCode calls the virtual ToString, so the hash still comes from this
                // class's text.
                return base.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Serial);
            }

            // for this class
            public bool Equals(Serial obj)
            {
                // Equality covers COM port, port and baud rate plus the shared settings; the
                // display name is not compared directly.
                return obj != null
                    && (obj.COMPort == COMPort) && (obj.Port == Port) && (obj.Baudrate == Baudrate) 
                    && BaseEquals(obj);
            }
        }

        public class JetCAN : JetConnectionParam
        {
            /// <summary>
            /// The STX flag is stored as given; unlike Ethernet, nothing derives it from the
            /// controller info.
            /// </summary>
            public JetCAN(int controllerType, int nodeId, int hardwareId, int baudrate, int timeout, int ioPort, int interrupt, int canDeviceIdx, int canInterfaceIdx, bool forceSTX, bool oldProtocol)
                : base(Resources.InterfaceTypeJetCAN, controllerType, timeout, oldProtocol)
            {
                NodeId = nodeId;
                HardwareId = hardwareId;
                Baudrate = baudrate;
                IOPort = ioPort;
                Interrupt = interrupt;
                CanDeviceIndex = canDeviceIdx;
                CanInterfaceIndex = canInterfaceIdx;
                ForceStx = forceSTX;
            }

            public bool ForceStx { get; private set; }
            public int CanDeviceIndex { get; private set; }
            public int CanInterfaceIndex { get; private set; }
            public int NodeId { get; private set; }
            public int HardwareId { get; private set; }
            public int Baudrate { get; private set; }
            public int IOPort { get; private set; }
            public int Interrupt { get; private set; }

            public override string ToString()
            {
                return string.Format("{0}: NodeId={1} HardwareId={2} Baudrate={3} IOPort={4}", DisplayName, NodeId, HardwareId, Baudrate, IOPort);
            }

            public override int GetHashCode()
            {
                // The text holds only node, hardware ID, baud rate and IO port, so objects that
                // differ only in interrupt share a hash but are not equal.
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as JetCAN);
            }

            // for this class
            public bool Equals(JetCAN obj)
            {
                // Device index, interface index and the STX flag are not part of equality.
                return obj != null
                    && obj.NodeId == NodeId
                    && obj.HardwareId == HardwareId
                    && obj.Baudrate == Baudrate
                    && obj.IOPort == IOPort
                    && obj.Interrupt == Interrupt
                    && BaseEquals(obj);
            }
        }

        public class Jetway : JetConnectionParam
        {
            public Jetway(int controllerType, int baudrate, int timeout, int number, int port, bool oldProtocol)
                : base(Resources.InterfaceTypeJetway, controllerType, timeout, oldProtocol)
            {
                Baudrate = baudrate;
                Number = number;
                Port = port;
            }

            public int Baudrate { get; private set; }
            public int Number { get; private set; }
            public int Port { get; private set; }

            public override string ToString()
            {
                return string.Format("{0}: Number={1} Baudrate={2} Port={3}", DisplayName, Number, Baudrate, Port);
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Jetway);
            }

            // for this class
            public bool Equals(Jetway obj)
            {
                return obj != null
                    && (obj.Number == Number) && (obj.Port == Port) && (obj.Baudrate == Baudrate)
                    && BaseEquals(obj);
            }
        }

        public class PCPPLC : JetConnectionParam
        {
            public PCPPLC(int controllerType, int baudrate, int timeout, int number, int port, bool oldProtocol)
                : base(Resources.InterfaceTypePCPPLC, controllerType, timeout, oldProtocol)
            {
                Baudrate = baudrate;
                Number = number;
                Port = port;
            }

            public int Baudrate { get; private set; }
            public int Number { get; private set; }
            public int Port { get; private set; }

            public override string ToString()
            {
                return string.Format("{0}: Number={1} Baudrate={2} Port={3}", DisplayName, Number, Baudrate, Port);
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                // The as-cast yields null for any other type, so a PCPPLC with the same numbers as
                // a Jetway is never equal to it.
                return Equals(obj as PCPPLC);
            }

            // for this class
            public bool Equals(PCPPLC obj)
            {
                return obj != null
                    && (obj.Number == Number) && (obj.Port == Port) && (obj.Baudrate == Baudrate)
                    && BaseEquals(obj);
            }
        }

        public string DisplayName { get; private set; }
        public int ControllerType { get; private set; }
        public ControllerType ControllerInfo { get; private set; }
        public int Timeout { get; private set; }
        public bool OldProtocol { get; private set; }

        /// <summary>
        /// Each nested subclass overrides ToString, so on those types the hash follows the subclass
        /// text.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Checks only controller type, timeout and old-protocol flag; display name, controller
        /// info and selected interface are left to the subclasses or not compared.
        /// </summary>
        protected bool BaseEquals(JetConnectionParam obj)
        {
            return obj != null
                && obj.ControllerType == ControllerType
                && obj.Timeout == Timeout
                && obj.OldProtocol == OldProtocol;
        }

        private InterfaceFlagType _selectedInterface;
        /// <summary>
        /// Set to None by the base constructor and freely writable afterwards; it takes no part in
        /// equality or the hash.
        /// </summary>
        public InterfaceFlagType SelectedInterface
        {
            get
            {
                return _selectedInterface;
            }
            set
            {
                _selectedInterface = value;
            }
        }
    }

    public class JetInterface
    {
        /// <summary>
        /// Each interface type maps to the flag of the same name; any unlisted value falls back to
        /// None, the same result as InterfaceType.None.
        /// </summary>
        public static InterfaceFlagType ToFlag(InterfaceType iType)
        {
            switch (iType)
            {
                case InterfaceType.None: return InterfaceFlagType.None;
                case InterfaceType.Serial: return InterfaceFlagType.Serial;
                case InterfaceType.JetWay: return InterfaceFlagType.JetWay;
                case InterfaceType.PCPPLC: return InterfaceFlagType.PCPPLC;
                case InterfaceType.Ethernet: return InterfaceFlagType.Ethernet;
                case InterfaceType.JetCAN: return InterfaceFlagType.JetCAN;
                default: return InterfaceFlagType.None;
            }
        }
    }
}
