/*
 * Defines the JetIpScan UDP telegrams and the code that sends them. Request.ToNetworkByteArray
 * writes an 8-byte header (ASCII preamble, protocol version, message type, numbers big-endian)
 * followed by the subclass payload from GetMessageData. Request0100 is the multicast scan request,
 * and Request0102 assigns address settings to one MAC. Response.Parse checks the header and turns
 * 0x0101 telegrams into Response0101 objects exposing the device fields. Static members hold the
 * shared ports, hop limit and target address, and two helpers convert between network and host
 * byte order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Solnolia.Common.Hardware.BusNodeScanner
{
    public class JetIpScan
    {
        private const string Preamble = "JCSP";
        /// <summary>
        /// Every telegram starts with this 8-byte header: four preamble bytes, a two-byte protocol
        /// version and a two-byte message type.
        /// </summary>
        private const int JetSyncHeaderLength = 8;

        /// <summary>
        /// Written into every request, and the threshold from which responses carry a request ID
        /// and a participant flag.
        /// </summary>
        internal static readonly Version ProtocolVersion_1_1 = new(1, 1);
        internal const int DestinationPort = 20662;
        internal const int SourcePort = 20662;
        internal const int IP_MULTICAST_TTL = 3;
        /// <summary>
        /// Target of the scan telegrams: the multicast group 239.192.0.255 unless the setting
        /// HWScan\JetIpScanAddress names another address (e.g. a responder on this machine).
        /// </summary>
        internal static readonly IPAddress MulticastDestinationIP = IPAddress.Parse(RegistryHelper.GetTypedValue("HWScan", "JetIpScanAddress", "239.192.0.255"));

        /// <summary>Group membership is only taken for a multicast target.</summary>
        internal static void JoinTargetGroup(System.Net.Sockets.UdpClient udpClient, IPAddress localAddress)
        {
            // A first byte from 224 to 239 marks an IPv4 multicast address; for any other target,
            // such as a unicast address, no membership is taken.
            if (MulticastDestinationIP.GetAddressBytes()[0] >= 224 && MulticastDestinationIP.GetAddressBytes()[0] <= 239)
            {
                var multicastOption = new System.Net.Sockets.MulticastOption(MulticastDestinationIP, localAddress);
                udpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.IP, System.Net.Sockets.SocketOptionName.AddMembership, multicastOption);
            }
        }

        /// <summary>
        /// The clock-based seed is reduced modulo 16777215 so it fits in an int.
        /// </summary>
        private static readonly Random Random = new((int)(DateTime.Now.Ticks % 16777215L));

        private static readonly Encoding ASCII = new ASCIIEncoding();

        /// <summary>
        /// Turns message types into text for FullInfo; 257 and 259 share one label, and an unlisted
        /// type shows as an empty string.
        /// </summary>
        private static readonly IDictionary<int, string> MessageTypeMap =
            new Dictionary<int, string>
            {
                {256, "Multicast Request"}, 
                {257, "Multicast Response"}, 
                {258, "Multicast Address Setting"}, 
                {259, "Multicast Response"}
            };
        /// <summary>
        /// Copies length bytes from start and reverses them on little-endian hosts so BitConverter
        /// reads a big-endian field: bytes 0x01,0x00 become 0x00,0x01 and read as 0x0100 = 256.
        /// Near the end of the array the copy is shorter, and BitConverter then throws.
        /// </summary>
        private static readonly Func<byte[], int, int, byte[]> toPlatformEndian = (ar, start, length) =>
                                                                                 {
                                                                                     var copy = ar.Skip(start).Take(length).ToArray();
                                                                                     if (BitConverter.IsLittleEndian) Array.Reverse(copy);
                                                                                     return copy;
                                                                                 };
        /// <summary>
        /// Reverses the array in place on little-endian hosts: (ushort)0x0102 gives 0x02,0x01 and
        /// is written as 0x01,0x02. Callers pass fresh GetBytes results, so the in-place change
        /// alters nothing shared.
        /// </summary>
        private static readonly Func<byte[], byte[]> toBigEndian = (ar) =>
                                                                 {
                                                                     if (BitConverter.IsLittleEndian) Array.Reverse(ar);
                                                                     return ar;
                                                                 };

        /// <summary>
        /// Sends one request and reads no reply; true means the send finished without an exception,
        /// and false that one was caught and traced.
        /// </summary>
        static public bool SendMulticastRequest(IPAddress localIpAddress, Request request)
        {
            bool bOk = false;

            try
            {
                var localIpEndPoint = new IPEndPoint(localIpAddress, JetIpScan.SourcePort);
                var destMulticastIpEndPoint = new IPEndPoint(JetIpScan.MulticastDestinationIP, JetIpScan.DestinationPort);
                byte[] sendBytes = request.ToNetworkByteArray();

                using (var udpClient = new System.Net.Sockets.UdpClient(localIpEndPoint))
                {
                    JoinTargetGroup(udpClient, localIpEndPoint.Address);
                    udpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, 1);
                    udpClient.Client.MulticastLoopback = false;
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) udpClient.AllowNatTraversal(false); // Windows-only socket option
                    udpClient.Ttl = JetIpScan.IP_MULTICAST_TTL;
                    udpClient.Send(sendBytes, sendBytes.Length, destMulticastIpEndPoint);
                    udpClient.Close();
                }
                bOk = true;
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.ToString());
            }

            return bOk;
        }

        public abstract class Request
        {
            private readonly int MessageType;

            protected abstract byte[] GetMessageData();

            /// <summary>
            /// Puts the low 24 bits of the process ID into bits 40 to 63 and the low 40 bits of the
            /// clock ticks below them, so process 0x1234 gives IDs starting 0x001234. The tick part
            /// repeats after 2^40 ticks, about 30.5 hours, and requests made within the same tick
            /// share an ID.
            /// </summary>
            protected static ulong NextIndex()
            {
                long processIndex = System.Diagnostics.Process.GetCurrentProcess().Id & 0xFFFFFFL;
                ulong timeStamp = (ulong) DateTime.Now.Ticks & 0xFF_FFFF_FFFFL;
                return (ulong) (processIndex << 40) + timeStamp;
            }

            protected Request(int messageType)
            {
                this.MessageType = messageType;
            }

            /// <summary>
            /// A Request0100 serializes to 8 + 12 = 20 bytes, and a Request0102 to 8 + 20 = 28
            /// bytes.
            /// </summary>
            public byte[] ToNetworkByteArray()
            {
                byte[] payloadData = GetMessageData();
                var asciiEncoding = new ASCIIEncoding();
                // Version 1.1 packs into 0x0101, with major in the high byte and minor in the low
                // byte.
                ushort protocolID = (ushort) (((uint) ProtocolVersion_1_1.Major << 8) | (uint) ProtocolVersion_1_1.Minor);

                var mem = new MemoryStream();
                mem.Write(asciiEncoding.GetBytes(Preamble), 0, 4);
                mem.Write(toBigEndian(BitConverter.GetBytes(protocolID)), 0, 2);
                mem.Write(toBigEndian(BitConverter.GetBytes((ushort) MessageType)), 0, 2);

                mem.Write(payloadData, 0, payloadData.Length);

                return mem.ToArray();
            }

            /// <summary>
            /// Serializes the request again just to report its length; the minor part is
            /// zero-padded, so 1.1 prints as 1.01.
            /// </summary>
            public virtual string FullInfo
            {
                get
                {
                    string messageTypeString = (MessageTypeMap.ContainsKey(MessageType)) ? MessageTypeMap[MessageType] : string.Empty;

                    var stb = new StringBuilder();
                    stb.AppendLine($@"Bytes Sent      : {ToNetworkByteArray().Length}");
                    stb.AppendLine($@"Protocol ID     : {Preamble}");
                    stb.AppendLine($@"Protocol Version: {ProtocolVersion_1_1.Major}.{ProtocolVersion_1_1.Minor:00}");
                    stb.AppendLine($@"Message ID      : {messageTypeString}");

                    return stb.ToString();
                }
            }
        }

        public class Request0100 : Request
        {
            /// <summary>
            /// Equals the payload size: two bytes of length, two reserved and eight of request ID.
            /// </summary>
            private const ushort JetIpScanMessageLength = 12;
            private readonly ulong _requestId;

            public Request0100() : base(0x0100)
            {
                _requestId = NextIndex();
            }

            /// <summary>
            /// Echoed by devices speaking 1.1 or newer; BusNodeScanner compares it with each reply
            /// to keep only answers to this request.
            /// </summary>
            public ulong RequestID => _requestId;

            protected override byte[] GetMessageData()
            {
                var mem = new MemoryStream();
                mem.Write(toBigEndian(BitConverter.GetBytes(JetIpScanMessageLength)), 0, 2);
                mem.Write(toBigEndian(BitConverter.GetBytes((ushort) 0)), 0, 2); // reserve
                mem.Write(toBigEndian(BitConverter.GetBytes(_requestId)), 0, 8);

                return mem.ToArray();
            }

            public override string FullInfo
            {
                get
                {
                    var stb = new StringBuilder();
                    stb.Append(base.FullInfo);
                    stb.AppendLine($@"Request-ID      : 0x{_requestId:X4}");
                    stb.AppendLine($@"Message-Length  : {JetIpScanMessageLength} bytes");

                    return stb.ToString();
                }
            }
        }

        public class Request0102 : Request
        {
            private readonly PhysicalAddress _targetMAC;
            private readonly IPAddress _ip;
            private readonly IPAddress _mask;
            private readonly IPAddress _gateway;

            /// <summary>
            /// 258 is 0x0102, the address-setting type in MessageTypeMap.
            /// </summary>
            public Request0102(PhysicalAddress targetMAC, IPAddress ip, IPAddress mask, IPAddress gateway) : base(258)
            {
                _targetMAC = targetMAC;
                _ip = ip;
                _mask = mask;
                _gateway = gateway;
            }

            protected override byte[] GetMessageData()
            {
                // The stream wraps a fixed 20-byte array, so ToArray returns all 20 bytes: MAC 6,
                // reserved 2, IP 4, gateway 4, mask 4. Gateway comes before mask on the wire,
                // unlike the constructor order. A MAC under six bytes or an address under four
                // makes Write throw, and only the first four bytes of an address are written.
                var keepMessageLength20Bytes = new byte[0x14];

                var mem = new MemoryStream(keepMessageLength20Bytes);
                mem.Write(_targetMAC.GetAddressBytes(), 0, 6);
                mem.Write(toBigEndian(BitConverter.GetBytes((ushort) 0)), 0, 2);
                mem.Write(_ip.GetAddressBytes(), 0, 4);
                mem.Write(_gateway.GetAddressBytes(), 0, 4);
                mem.Write(_mask.GetAddressBytes(), 0, 4);

                return mem.ToArray();
            }

            public override string FullInfo
            {
                get
                {
                    var stb = new StringBuilder();
                    stb.Append(base.FullInfo);
                    stb.AppendLine($@"MAC-Adress      : {_targetMAC}");
                    stb.AppendLine($@"IP Adress       : {_ip}");
                    stb.AppendLine($@"Subnet Mask     : {_mask}");
                    stb.AppendLine($@"Gateway         : {_gateway}");

                    return stb.ToString();
                }
            }
        }

        public class Response
        {
            protected int _telegramSize;

            /// <summary>
            /// Returns null for telegrams under 8 bytes, with another preamble, or with a type
            /// other than 0x0101, which is traced. It also returns null when parsing throws, such
            /// as for a 0x0101 telegram too short for its fields.
            /// </summary>
            public static Response Parse(byte[] jetSyncMessage)
            {
                if (jetSyncMessage.Length < JetSyncHeaderLength)
                {
                    return null;
                }

                try
                {
                    var header = new ASCIIEncoding().GetString(jetSyncMessage, 0, 4);
                    if (header.Equals(Preamble))
                    {
                        ushort messageType = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 6, 2), 0);

                        if (messageType == 0x0101) //257
                        {
                            return new Response0101(jetSyncMessage);
                        }

                        Trace.WriteLine($"Unknown telegram type: 0x{messageType:X4}");
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning(ex.ToString());
                }

                return null;
            }

            protected Response(byte[] jetSyncMessage)
            {
                _telegramSize = jetSyncMessage.Length;

                // Bytes 4 and 5 hold major and minor: 0x01,0x01 reads as 257 and gives Version
                // 1.1.
                int jetProtocolVerions = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 4, 2), 0);
                ProtocolVersion = new Version(jetProtocolVerions >> 8, jetProtocolVerions & 0xff);
                MessageID = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 6, 2), 0);
            }

            public Version ProtocolVersion { get; private set; }

            public int MessageID { get; private set; }

            public override string ToString()
            {
                return $"Telegram 0x{MessageID:X4}";
            }

            public virtual string FullInfo
            {
                get
                {
                    var messageTypeString = (MessageTypeMap.ContainsKey(MessageID)) ? MessageTypeMap[MessageID] : string.Empty;

                    var stb = new StringBuilder();
                    stb.AppendLine($@"Bytes Received          : {_telegramSize}");
                    stb.AppendLine($@"Protocol ID             : {Preamble}");
                    stb.AppendLine($@"Protocol Version        : {ProtocolVersion.Major}.{ProtocolVersion.Minor:00}");
                    stb.AppendLine($@"Message ID              : {messageTypeString}");
                    return stb.ToString();
                }
            }
        }

        public class Response0101 : Response
        {
            /// <summary>
            /// These texts are used only by FullInfo; IDs not listed add no text.
            /// </summary>
            private static readonly IDictionary<int, string> NodeIdentMap =
            new Dictionary<int, string>
                                          {
                                              {17475, "DELTA CPU"},
                                              {17490, "DELTA CON"},
                                              {17729, "Expansion Module - Industry Anybus"},
                                              {17987, "FMC (Display)"},
                                              {20035, "NANO CPU"},
                                              {20054, "NANO SV-Module"},
                                              {20547, "PC-PPLC"},
                                              {17219, "Controller"},
                                              {22579, "JX2-IO / JX3-IO"},
                                              {22597, "XE: eXpansion Ethernet" },
                                              {22605, "Mobile IO Device" }
                                          };
            
            private static readonly IDictionary<int, string> NodeIdentTypeMap =
                new Dictionary<int, string>{{2304, "9XX"}};
            
            /// <summary>
            /// Fields sit at fixed offsets: 10 GNN, 12 MAC (6 bytes), 20 IP, 24 gateway, 28 mask,
            /// 32 module ID, 34 type ID, 36 four version bytes, then a name from 40 on. A telegram
            /// too short for them throws here, and Parse turns that into null.
            /// </summary>
            internal Response0101(byte[] jetSyncMessage) : base(jetSyncMessage)
            {
                GNN = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 10, 2), 0);
                MacAddress = new PhysicalAddress(jetSyncMessage.Skip(12).Take(6).ToArray());

                int jetSyncHeaderLength = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 18, 2), 0);

                IPAddress = new IPAddress(jetSyncMessage.Skip(20).Take(4).ToArray());

                Gateway = new IPAddress(jetSyncMessage.Skip(24).Take(4).ToArray());

                SubnetMask = new IPAddress(jetSyncMessage.Skip(28).Take(4).ToArray());

                ModuleID = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 32, 2), 0);
                TypeID = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 34, 2), 0);

                // The four bytes are joined with dots, so 1,4,2,0 becomes Version 1.4.2.0.
                Version = new Version(string.Join(".", jetSyncMessage.Skip(36).Take(4).ToArray()));

                // The name runs up to the first zero byte, or to the end of the telegram if none
                // follows.
                Name = ASCII.GetString(jetSyncMessage.Skip(40).TakeWhile(b => b != 0).ToArray());


                Particpant = ParticipantType.UNKNOWN;

                // From 1.1 on, byte 8 holds the message length, bytes 72 to 79 the request ID, and
                // bit 0 of byte 80 the participant (clear SERVER, set CLIENT). A 1.1 telegram
                // shorter than 81 bytes throws. Older telegrams keep UNKNOWN and ID 0.
                if (ProtocolVersion.CompareTo(ProtocolVersion_1_1) >= 0)
                {
                    JetIpScanMessageLength = BitConverter.ToUInt16(toPlatformEndian(jetSyncMessage, 8, 2), 0);
                    RequestID = BitConverter.ToUInt64(toPlatformEndian(jetSyncMessage, 72, 8), 0);
                    bool bIsServer = ((jetSyncMessage.Skip(80).Take(1).Single() & 0x01) == 0);
                    Particpant = bIsServer ? ParticipantType.SERVER : ParticipantType.CLIENT;
                }
                else
                {
                    JetIpScanMessageLength = 0;
                    RequestID = 0;
                }
            }

            public int JetIpScanMessageLength { get; private set; }

            public ulong RequestID { get; private set; }

            public int GNN { get; private set; }

            public PhysicalAddress MacAddress { get; private set; }

            public IPAddress IPAddress { get; private set; }

            public IPAddress Gateway { get; private set; }

            public IPAddress SubnetMask { get; private set; }

            public int ModuleID { get; private set; }

            public int TypeID { get; private set; }

            public Version Version { get; private set; }

            public string Name { get; private set; }

            public ParticipantType Particpant { get; private set; }

            public override string ToString()
            {
                // Widths 3 and 15 right-align GNN and IP; 15 is the length of the longest dotted
                // IPv4 text.
                return $"{base.ToString()}: GNN={GNN,3}, Ip={IPAddress,15}, Name={Name}";
            }

            public override string FullInfo
            {
                get
                {
                    string macAddressString = string.Join(":", MacAddress.GetAddressBytes().Select(b => $"{b:X2}").ToArray());
                    string moduleIDString = (NodeIdentMap.ContainsKey(ModuleID)) ? " -> "+NodeIdentMap[ModuleID] : string.Empty; 
                    string typeIDString = (NodeIdentTypeMap.ContainsKey(TypeID)) ? " -> "+NodeIdentTypeMap[TypeID] : string.Empty; 
                    
                    var stb = new StringBuilder();
                    stb.Append(base.FullInfo);
                    stb.AppendLine($@"Global Node Number (GNN): {GNN}");
                    stb.AppendLine($@"MAC-Address             : {macAddressString}");
                    stb.AppendLine($@"IP-Address              : {IPAddress}");
                    stb.AppendLine($@"IP-Gateway              : {Gateway}");
                    stb.AppendLine($@"IP-Mask                 : {SubnetMask}");
                    stb.AppendLine($@"Module-ID               : 0x{ModuleID:X4}{moduleIDString}");
                    stb.AppendLine($@"Type-ID                 : 0x{TypeID:X4}{typeIDString}");
                    stb.AppendLine($@"OS Version              : {NumberUtilities.ToSolnoliaVersionString(Version)}");
                    stb.AppendLine($@"Device Name             : {Name}");
                    // The 1.1-only fields are listed only when the telegram was new enough to
                    // carry them.
                    if (ProtocolVersion.CompareTo(ProtocolVersion_1_1) >= 0)
                    {
                        stb.AppendLine($@"Participant             : {Enum.GetName(typeof(ParticipantType), Particpant)}");
                        stb.AppendLine($@"Request-ID              : 0x{RequestID:X16}");
                        stb.AppendLine($@"Message-Length          : {JetIpScanMessageLength}");
                    }

                    return stb.ToString();
                }
            }
        }

        /// <summary>
        /// UNKNOWN stays for telegrams below 1.1 and for ScanInfo objects built from the native
        /// record or from a GNN and IP.
        /// </summary>
        public enum ParticipantType
        {
            UNKNOWN, SERVER, CLIENT
        }
    }
}
