using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using Solnolia.Common.Hardware;
using Solnolia.Common.Properties;

namespace Solnolia.Common.Jet32 {
    using Resources = Solnolia.Common.Properties.Resources;
  public class Jet32Utilities {
    private static readonly string Error_PingFailed = Resources.Error_PingFailed;
    private static readonly Version RpcMinOsVersionJC4xx = new Version(1, 11, 0, 14);
    private static readonly Version RpcMinOsVersionJC9xx = new Version(1, 19, 0, 14);

    /// <summary>
    /// Only Ethernet connection parameters carry an address, so any other connection type yields
    /// null.
    /// </summary>
    public static System.Net.IPAddress GetIP(IBusNode busNode) {
      if (busNode.ConnectionParam is JetConnectionParam.Ethernet ethParam) return ethParam.IP;
      return null;
    }

    public static void Ping(System.Net.IPAddress ipAddress, int retry, int delay) {
      // At least one attempt is always made, even when retry is zero or negative.
      retry = Math.Max(1, retry);
      var ping = new Ping();
      // The first retry-1 attempts fail quietly; the last one goes through the throwing overload.
      // With retry 3, two quiet attempts are made and then one that throws IOException on failure.
      for (var i = 1; i < retry; i++) {
        PingReply reply = null;
        try {
          reply = ping.Send(ipAddress, 250);
        } catch (Exception e) {
          System.Diagnostics.Trace.TraceInformation(e.Message);
        }
        if (reply != null && reply.Status == IPStatus.Success) return;
        Thread.Sleep(delay);
      }
      Ping(ipAddress);
    }

    public static void Ping(System.Net.IPAddress ipAddress) {
      Ping(ipAddress, 250);
    }

    /// <summary>
    /// Throws IOException when no reply comes back or the status is not Success, so callers use it
    /// as an assertion.
    /// </summary>
    public static void Ping(System.Net.IPAddress ipAddress, int timeout) {
      var ping = new Ping();
      PingReply reply = null;
      try {
        reply = ping.Send(ipAddress, timeout);
      } catch (Exception e) {
        System.Diagnostics.Trace.TraceInformation(e.Message);
      }

      if (reply == null) throw new IOException(string.Format(Error_PingFailed, ipAddress));
      if (reply.Status != IPStatus.Success) {
        var message = string.Format(Error_PingFailed, ipAddress);
        System.Diagnostics.Trace.WriteLine(string.Format("{0} - IP Status: {1}", message, reply.Status));
        throw new IOException(message);
      }
    }

    public static bool IsValidSubnetMask(System.Net.IPAddress subnetMask) {
      // Convert IP address to binary
      var binaryString = string.Join("", subnetMask.GetAddressBytes().Select(
        b => Convert.ToString(b, 2).PadLeft(8, '0'))
      );

      // Check if it starts with at least 1 '1' and ends with 0's
      var regex = new Regex("^1*0*$");
      return regex.Match(binaryString).Success;
    }

    public static bool IsValidHostID(System.Net.IPAddress subnetMask, System.Net.IPAddress ipAddress) {
      if (!IsValidSubnetMask(subnetMask)) throw new FormatException(
        string.Format(Resources.Issue_InvalidSubnetMask, subnetMask)
      );

      // convert to IP to integer
      Func<System.Net.IPAddress, uint> ipToInt = ip => {
        var intAddress = ip.GetAddressBytes();
        if (BitConverter.IsLittleEndian) Array.Reverse(intAddress);
        return BitConverter.ToUInt32(intAddress, 0);
      };

      // Convert to integer numbers
      var maskNum = ipToInt(subnetMask);
      var ipNum = ipToInt(ipAddress);

      // Calculate host ID
      var hostID = ~maskNum & ipNum;

      // Things are not valid it host ID is 0 max value
      var hostValid = ((maskNum ^ hostID) == uint.MaxValue);
      return (hostID != 0 && !hostValid);
    }

    public static string ToCIDR(System.Net.IPAddress subnetMask, System.Net.IPAddress ipAddress) {
      if (!IsValidSubnetMask(subnetMask)) throw new FormatException(
        string.Format(Resources.Issue_InvalidSubnetMask, subnetMask));

      var bitCount = string.Join("", subnetMask.GetAddressBytes().Select(
        b => Convert.ToString(b, 2).PadLeft(8, '0'))
      ).ToCharArray().Count(c => c == '1');

      return string.Format("{0}/{1}", ipAddress, bitCount);
    }

    /// <summary>
    /// Parse a hex string to an integer.
    /// </summary>
    /// ---------------------------------------------------------------------------
    public static int ConvertHexToInt(string strValue) {
      // Only a lowercase "0x" prefix selects hex, and anything else is parsed as decimal. Hex
      // "FFFFFFFF" parses to -1 here.
      if (strValue.Length >= 2 && strValue.Substring(0, 2) == "0x") {
        strValue = strValue.Substring(2); // 0x... -> 2 characters cut off
        return int.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
      } else {
        return int.Parse(strValue);
      }
    }

    /// <summary>
    /// Parse a hex string to an UInt32.
    /// </summary>
    /// ---------------------------------------------------------------------------
    public static UInt32 ConvertHexToUInt32(string strValue) {
      if (strValue.Length >= 2 && strValue.Substring(0, 2) == "0x") {
        strValue = strValue.Substring(2); // 0x... -> 2 characters cut off
        return UInt32.Parse(strValue, System.Globalization.NumberStyles.HexNumber);
      } else {
        return UInt32.Parse(strValue);
      }
    }

    /// <summary>
    /// By changing the network configuration it can happen that an old JX3-COM ethernet controller is configured
    /// on IP address 192.168.178.60. Then the configuration of that controller has to be changed by opening the 
    /// jet 32 connection. As soon as a jet 32 connection is opened, the old IP address is lost and the controller
    /// can be reconfigured. The progress monitor makes a test if a jet 32 connection can be opened to that IP address.
    /// Only test JX3-COM controllers. 
    /// </summary>
    /// -------------------------------------------------------------------------------------------------
    public static void CheckJX3COMXXX(IController configuredController, ref bool testOK, ref string message) {
      // do nothing, because is no longer supported
    }

    public static bool ConnectIp(string ip, out IJet32Adapter ijet32Adapter) {
      // IPAddress.Parse throws FormatException for a malformed string before any adapter is
      // requested.
      JetConnectionParam.Ethernet ethernet = new JetConnectionParam.Ethernet(254, System.Net.IPAddress.Parse(ip), 0, 2000, true, false, false);

      ijet32Adapter = Jet32Adapter.Get(ethernet);
      if (ijet32Adapter == null) {
        return false;
      }
      ijet32Adapter.Connect();
      // The adapter is still handed out when the connection did not reach Open, so false does not
      // mean the out value is null.
      return ijet32Adapter.ConnectionState == JetConnectionState.Open;
    }

    /// <summary>
    /// The force option is checked first, so it wins when both options are set.
    /// </summary>
    public static bool IsRpcSupported(ControllerID ctrlId, Version osVersion) {
      // Setup Software may force RPC update of a given controller via SpecialOption.
      if (SpecialOptions.Motion.Eval.MotionSetupRpcUpdate) return true;
      // Setup Software may force RPC prevention of a given controller via SpecialOption.
      if (SpecialOptions.Motion.Eval.MotionSetupDisableRpc) return false;

      // Version number which was used to add RPC support and fix relative RPC bugs.
      Version minVersion = null;

      switch (ctrlId) {
        case ControllerID.JC_440_MC:
        case ControllerID.JC_440_EXT:
        case ControllerID.BMC_440_EXT:
        case ControllerID.JC_440_CN:
          minVersion = RpcMinOsVersionJC4xx;
          break;
        case ControllerID.JC_940_MC:
        case ControllerID.JC_970_MC:
        case ControllerID.JC_945_MC:
        case ControllerID.JC_975_MC:
        case ControllerID.JC_960_EXT:
        case ControllerID.JC_965_EXT:
          minVersion = RpcMinOsVersionJC9xx;
          break;
      }
      return osVersion != null && minVersion != null && osVersion >= minVersion;
    }

  }
}
