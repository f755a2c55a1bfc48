/*
 * Describes how to reach a controller. EthernetController binds a registered controller type to an
 * IP address and builds matching Ethernet parameters. JetConnectionParam is an immutable base
 * holding controller type, timeout and protocol flag, with one nested subclass per transport. Each
 * subclass compares by value, combining its own fields with BaseEquals, and derives its hash code
 * from its ToString text.
 */
using System;
namespace Solnolia.Common.DataTypes
{
    public class EthernetController: IController
    {
        /// <summary>
        /// Port 0 is passed on, and Ethernet.ToString then leaves the port out.
        /// </summary>
        public EthernetController(int controllerType, System.Net.IPAddress ipAddress)
            :this(controllerType, ipAddress, 0)
        { 
        }

        /// <summary>
        /// The registry entry is fetched first, and Name and ControllerType are both read from it,
        /// so ControllerType returns the entry's ID. ConnectionParam gets a fixed timeout value of
        /// 2000, TCP tried, STX not forced and the old protocol off.
        /// </summary>
        public EthernetController(int controllerType, System.Net.IPAddress ipAddress, int port)
        {
            RegisterInfo = CodeGen.ControllerRegisterInfo.Get(controllerType);

            IPAddress = ipAddress;

            ConnectionParam = new JetConnectionParam.Ethernet(controllerType, ipAddress, port, 2000, true, false, false);
        }

        public System.Net.IPAddress IPAddress { get; private set; }
        public JetConnectionParam ConnectionParam { get; private set; }

        public CodeGen.ControllerRegisterInfo RegisterInfo { get; private set; }

        public string Name
        {
            get { return RegisterInfo.Name; }
        }

        public int ControllerType
        {
            get { return RegisterInfo.ID; }
        }
    }

    /// <summary>
    /// The constructor is protected, so instances only come from the nested transport classes.
    /// </summary>
    public class JetConnectionParam
    {
        protected JetConnectionParam(
            int controllerType,
            int timeout,
            bool oldProtocol)
        {
            ControllerType = controllerType;
            Timeout = timeout;
            OldProtocol = oldProtocol;
        }

        public int ControllerType { get; private set; }
        public int Timeout { get; private set; }
        public bool OldProtocol { get; private set; }

        /// <summary>
        /// Hashes the virtual ToString, so each subclass's hash follows its own text. Serial does
        /// not override GetHashCode and uses this with its Serial text.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Compares only the shared fields and returns false for null; each subclass combines it
        /// with its own field comparison.
        /// </summary>
        protected bool BaseEquals(JetConnectionParam obj)
        {
            return obj != null && obj.ControllerType == ControllerType && obj.Timeout == Timeout &&
                              obj.OldProtocol == OldProtocol;
        }

        public class Ethernet : JetConnectionParam
        {
            public Ethernet(
                int controllerType,
                System.Net.IPAddress ip,
                int port,
                int timeout,
                bool tryTCP,
                bool forceSTX,
                bool oldProtocol)
                :base(controllerType, timeout, oldProtocol)
            {
                IP = ip;
                Port = port;
                TryTCP = tryTCP;
                ForceSTX = forceSTX;
            }

            public System.Net.IPAddress IP { get; private set; }
            public int Port { get; private set; }
            public bool TryTCP { get; private set; }
            public bool ForceSTX { get; private set; }

            /// <summary>
            /// IP null and port 8080 give "IP: &lt;No IP&gt;:8080"; with port 0 the ":port" part is
            /// left out entirely.
            /// </summary>
            public override string ToString()
            {
                return string.Format(
                    "IP: {0}{1}", 
                    IP == null ? "<No IP>" : IP.ToString(),
                    Port == 0? "" : ":" + Port);
            }

            public override int GetHashCode()
            {
                 return ToString().GetHashCode(); 
            }

            /// <summary>
            /// Any object that is not an Ethernet, including null, makes the typed overload return
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return Equals(obj as Ethernet);
            }

            /// <summary>
            /// IP and Port are compared through the ToString text, so a null IP only equals another
            /// null IP and port 0 only equals port 0. TryTCP, ForceSTX and the base fields must
            /// also match.
            /// </summary>
            public bool Equals(Ethernet obj)
            {
                return obj != null && ToString().Equals(obj.ToString()) &&
                              obj.TryTCP == TryTCP && obj.ForceSTX == ForceSTX && 
                              BaseEquals(obj);
            }

        }


        /// <summary>
        /// Equality covers the COM port, port and baud rate plus the base fields, and the hash
        /// comes from the base GetHashCode using this class's text.
        /// </summary>
        public class Serial : JetConnectionParam
        {
            public Serial(
                int controllerType,
                int comPort,
                int port,
                int baudRate,
                int timeout,
                bool oldProtocol)
                : base(controllerType, timeout, oldProtocol)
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
                return string.Format("Serial: ComPort={0} Port={1} Baudrate={2}", COMPort, Port, Baudrate);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Serial);
            }

            public bool Equals(Serial obj)
            {
                return obj != null && obj.COMPort == COMPort &&
                              obj.Port == Port && obj.Baudrate == Baudrate &&
                              BaseEquals(obj);
            }
        }


        /// <summary>
        /// Equals also compares Interrupt, which ToString, and therefore GetHashCode, leaves out.
        /// Two instances that differ only in Interrupt are unequal but share a hash code.
        /// </summary>
        public class CAN : JetConnectionParam
        {
            public CAN(
                int controllerType, 
                int nodeId,
                int hardwareId,
                int baudrate,
                int timeout,
                int ioPort,
                int interrupt,
                bool oldProtocol)
                : base(controllerType, timeout, oldProtocol)
            {
                NodeId = nodeId;
                HardwareId = hardwareId;
                Baudrate = baudrate;
                IOPort = ioPort;
                Interrupt = interrupt;
            }

            public int NodeId { get; private set; }
            public int HardwareId { get; private set; }
            public int Baudrate { get; private set; }
            public int IOPort { get; private set; }
            public int Interrupt { get; private set; }

            public override string ToString()
            {
                return string.Format("CAN: NodeId={0} HardwareId={1} Baudrate={2} IOPort={3}",
                                     NodeId, HardwareId, Baudrate, IOPort);
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as CAN);
            }

            public bool Equals(CAN obj)
            {
                return obj != null && obj.NodeId == NodeId &&
                              obj.HardwareId == HardwareId && obj.Baudrate == Baudrate &&
                              obj.IOPort == IOPort && obj.Interrupt == Interrupt &&
                              BaseEquals(obj);
            }
        }

        /// <summary>
        /// Equality covers Number, Port and Baudrate plus the base fields.
        /// </summary>
        public class Jetway : JetConnectionParam
        {
            public Jetway(
                int controllerType,
                int baudrate,
                int timeout,
                int number,
                int port,
                bool oldProtocol)
                : base(controllerType, timeout, oldProtocol)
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
                return string.Format("Jetway: Number={0} Baudrate={1} Port={2}",
                                     Number, Baudrate, Port);
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Jetway);
            }

            public bool Equals(Jetway obj)
            {
                return obj != null && obj.Number == Number &&
                              obj.Port == Port && obj.Baudrate == Baudrate &&
                              BaseEquals(obj);
            }
        }

        /// <summary>
        /// Same fields and equality rules as Jetway. Its ToString text also starts with "Jetway:",
        /// so a PCPPLC and a Jetway with equal values hash alike, while Equals still tells them
        /// apart through the type test in the object overload.
        /// </summary>
        public class PCPPLC : JetConnectionParam
        {
            public PCPPLC(
                int controllerType,
                int baudrate,
                int timeout,
                int number,
                int port,
                bool oldProtocol)
                : base(controllerType, timeout, oldProtocol)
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
                return string.Format("Jetway: Number={0} Baudrate={1} Port={2}",
                                     Number, Baudrate, Port);
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as PCPPLC);
            }

            public bool Equals(PCPPLC obj)
            {
                return obj != null && obj.Number == Number &&
                              obj.Port == Port && obj.Baudrate == Baudrate &&
                              BaseEquals(obj);
            }
        }
    }
}
