/*
 * Finds devices on the local network in two separate ways and can assign one device's IP settings.
 * ScanNetworkPing sends asynchronous pings to hosts 1 to 254 of a three-part prefix.
 * IpPingCompleted gathers the answering addresses under a lock, and the caller's delegate fires
 * once all pings have completed. ScanNetworkJetIp multicasts a JetIpScan request from a chosen
 * local address and reads replies on the same socket until no more data arrives, leaving one
 * ScanInfo per MAC in IpList. WriteIp sends an address-setting telegram for one MAC.
 */
using Solnolia.Jet64DotNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Diagnostics;

namespace Solnolia.Common.Hardware.BusNodeScanner
{
    public class BusNodeScanner
    {
        /// <summary>
        /// Counts finished ping callbacks of the current ping scan; it is reset before the pings go
        /// out and incremented atomically from callback threads.
        /// </summary>
        private int _nPingCounter;
        private DelegateOnScanComplete _delegateOnScanComplete;
        private List<string> _ipNodes;

        /// <summary>
        /// Returns true when the Request0102 telegram was sent without an exception; no reply is
        /// read, so it says nothing about whether the device applied the settings.
        /// </summary>
        public static bool WriteIp(IPAddress localIpAddress, PhysicalAddress targetMAC,  IPAddress ip, IPAddress mask,IPAddress gateway)
        {
            var setIp = new JetIpScan.Request0102(targetMAC, ip, mask, gateway);
            Trace.WriteLineIf(SpecialOptions.Eval.TraceJetIpScan, setIp.FullInfo);
            return JetIpScan.SendMulticastRequest(localIpAddress, setIp);
        }

        public readonly List<ScanInfo> IpList = new List<ScanInfo>();

        public BusNodeScanner()
        {
            _ipNodes = null;
        }

        public void ScanNetworkPing(string ipAddressMask, uint timeout, DelegateOnScanComplete onScanComplete)
        {
            _delegateOnScanComplete = onScanComplete;

            if (_ipNodes == null)
            {
                _ipNodes = new List<string>();
            }
            else
            {
                _ipNodes.Clear();
            }

            var addrBytes = new byte[4];
            var version = new Version(ipAddressMask);
            addrBytes[0] = (byte) version.Major;
            addrBytes[1] = (byte) version.Minor;
            addrBytes[2] = (byte) version.Build;
            
            _nPingCounter = 0;

            // Hosts 1 to 254 give exactly 254 pings, the count IpPingCompleted waits for before
            // reporting completion.
            for (int i = 1; i <= 254; ++i)
            {
                addrBytes[3] = Convert.ToByte(i);
                var targetIpAdr = new IPAddress(addrBytes);

                var iResp = new Ping();

                iResp.PingCompleted += IpPingCompleted;
                iResp.SendAsync(targetIpAdr, (int)timeout, targetIpAdr);
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs once per ping on whichever thread completes it, so several can run at once. Every
        /// callback counts toward the 254, whether it succeeded or not, so timeouts and errors
        /// still let the scan finish.
        /// </summary>
        public void IpPingCompleted(object sender, PingCompletedEventArgs e)
        {
            if (e.Error == null && e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                Monitor.Enter(_ipNodes);
                _ipNodes.Add(e.Reply.Address.ToString());
                Monitor.Exit(_ipNodes);
            }

            // Increment returns the new value, so only the 254th completion passes this check and
            // fires the delegate, whichever host it belongs to.
            int nPingCounters = Interlocked.Increment(ref _nPingCounter);

            if (nPingCounters < 254) return;

            if (_delegateOnScanComplete != null)
            {
                _delegateOnScanComplete();
            }
        }

        #region

        /// <summary>
        /// Returns true when sending and receiving ended without an exception, even if no device
        /// answered; the nodes found are in IpList.
        /// </summary>
        public bool ScanNetworkJetIp(IPAddress ipAddress, int timeout)
        {
            return ScanNetworkJetIpCS(ipAddress, timeout);
        }
        
        #region CS-TEST, Original für Windows-Code


        private bool ScanNetworkJetIpCS(IPAddress ipAddress, int timeout)
        {
            bool bOk = false;

            try
            {
                var localIpEndPoint = new IPEndPoint(ipAddress, JetIpScan.SourcePort);
                var destMulticastIpEndPoint = new IPEndPoint(JetIpScan.MulticastDestinationIP, JetIpScan.DestinationPort);

                JetIpScan.Request0100 request = new JetIpScan.Request0100();
                Trace.WriteLineIf(SpecialOptions.Eval.TraceJetIpScan, request.FullInfo);
                byte[] sendBytes = request.ToNetworkByteArray();

                using (var udpClient = new System.Net.Sockets.UdpClient(localIpEndPoint))
                {
                    JetIpScan.JoinTargetGroup(udpClient, localIpEndPoint.Address);
                    udpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, 1);
                    udpClient.Client.MulticastLoopback = false;
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) udpClient.AllowNatTraversal(false); // Windows-only socket option
                    udpClient.Ttl = JetIpScan.IP_MULTICAST_TTL;
                    udpClient.Send(sendBytes, sendBytes.Length, destMulticastIpEndPoint);
                    ReceiveJetIpScanResponse(udpClient, timeout, request.RequestID);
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

        private void ReceiveJetIpScanResponse(System.Net.Sockets.UdpClient udpClientRecv, int timeout, ulong requestID)
        {
            Func<System.Net.Sockets.UdpClient, bool> waitForData = (udpClient) =>
                                                                   {
                                                                       // Polls every 50 ms for timeout/50 rounds: timeout
                                                                       // 1000 gives 20 polls, about one second. The wait
                                                                       // starts over after each datagram, so the total time
                                                                       // grows with the number of replies. A timeout below
                                                                       // 50 gives zero polls, and nothing is read.
                                                                       for (int i = 0; i < timeout / 50; i++)
                                                                       {
                                                                           if (udpClient.Available > 0) return true;

                                                                           Thread.Sleep(50);
                                                                       }

                                                                       return false;
                                                                   };

            udpClientRecv.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.IP, System.Net.Sockets.SocketOptionName.MulticastTimeToLive, 64);
            udpClientRecv.Ttl = JetIpScan.IP_MULTICAST_TTL;
            udpClientRecv.Client.ReceiveTimeout = timeout;

            // Cleared before collecting, so a scan without replies, or one that throws while
            // receiving, leaves IpList empty rather than holding the previous result.
            IpList.Clear();
            List<ScanInfo> allResponses = new List<ScanInfo>();

            while (waitForData(udpClientRecv))
            {
                var remoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                // Parse yields null for short, foreign or unknown telegrams; null fails the type
                // test below and is skipped.
                JetIpScan.Response response = JetIpScan.Response.Parse(udpClientRecv.Receive(ref remoteIpEndPoint));
                Trace.WriteLineIf(SpecialOptions.Eval.TraceJetIpScan, response?.FullInfo);

                if (!(response is JetIpScan.Response0101))
                {
                    continue;
                }
                var resp101 = (JetIpScan.Response0101) response;

                ControllerType controllerType = ControllerType.Items.FirstOrDefault(c => c.PcomModuleId == resp101.ModuleID
                                                                                    && c.PcomTypeId == resp101.TypeID);
                int id = (controllerType == null) ? 0 : controllerType.ID;
                string nodeName = (controllerType == null) ? string.Empty : controllerType.DisplayName;
                string name, value;
                if(controllerType != null && ProductUtilities.DetermineProductOnline(0, resp101.IPAddress.ToString(), controllerType.ID, out name, out value, null))
                {
                    nodeName = value;
                }

                // Replies below protocol 1.1 carry no request ID (Response0101 sets it to 0), so
                // they are accepted from any scan. Newer replies count only when they echo this
                // request's ID: an answer to another host's scan, with a different ID, is dropped.
                if (resp101.ProtocolVersion.CompareTo(JetIpScan.ProtocolVersion_1_1) < 0)
                {
                    ScanInfo scanInfo = new ScanInfo(resp101, nodeName, id);
                    allResponses.Add(scanInfo);
                }
                else if (resp101.RequestID == requestID)
                {
                    ScanInfo scanInfo = new ScanInfo(resp101, nodeName, id);
                    allResponses.Add(scanInfo);
                }
            }

            // Multicast Packete werden demnächst mehrfach vom Server join-ed, da sie von SV dann auch empfangen werden müssen
            // Das führt in der IP-Anzeige zu diversen Duplikaten, welche mit diesem Code gefiltert werden
            var uniqueResponses = allResponses.GroupBy(si => si.MAC).ToList();
            foreach (var response in uniqueResponses)
            {
                // Among replies sharing a MAC, the one with the highest protocol version is kept:
                // a 1.0 and a 1.1 entry for one device leave only the 1.1 entry.
                ScanInfo ipListEl = response.OrderByDescending(si => si.ProtocolVersion).First();
                IpList.Add(ipListEl);
            }
        }

        #endregion

        public delegate void DelegateOnScanComplete();

        #endregion
    }
}
