using System.Net;

namespace Solnolia.Common
{
  public class IPAddressCompare
  {
    public static bool AreEqual(string strIPAddress1, string strIPAddress2, bool bBackwards)
    {
      if (bBackwards)
        return IPAddressToLongBackwards(strIPAddress1) == IPAddressToLongBackwards(strIPAddress2);
      return IPAddressToLong(strIPAddress1) == IPAddressToLong(strIPAddress2);
    }

    public static bool IsGreater(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
        return IPAddressToLongBackwards(strToCompare) > IPAddressToLongBackwards(strCompareAgainst);
      return IPAddressToLong(strToCompare) > IPAddressToLong(strCompareAgainst);
    }

    public static bool IsLess(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
        return IPAddressToLongBackwards(strToCompare) < IPAddressToLongBackwards(strCompareAgainst);
      return IPAddressToLong(strToCompare) < IPAddressToLong(strCompareAgainst);
    }

    public static bool IsGreaterOrEqual(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
        return IPAddressToLongBackwards(strToCompare) >= IPAddressToLongBackwards(strCompareAgainst);
      return IPAddressToLong(strToCompare) >= IPAddressToLong(strCompareAgainst);
    }

    public static bool IsLessOrEqual(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
        return IPAddressToLongBackwards(strToCompare) <= IPAddressToLongBackwards(strCompareAgainst);
      return IPAddressToLong(strToCompare) <= IPAddressToLong(strCompareAgainst);
    }

    public static string LongToIPAddress(uint ipAdrLong)
    {
      return new IPAddress(ipAdrLong).ToString();
    }

    public static uint IPAddressToLong(string strIPAddr)
    {
      uint nIPAddress = 0;
      IPAddress ip;
      if (IPAddress.TryParse(strIPAddr, out ip))
      {
        byte[] address = ip.GetAddressBytes();
        nIPAddress += (uint)address[3] << 24;
        nIPAddress += (uint)address[2] << 16;
        nIPAddress += (uint)address[1] << 8;
        nIPAddress += address[0];
      }
      return nIPAddress;
    }

    public static uint IPAddressToLongBackwards(string strIPAddr)
    {
      uint nIPAddress = 0;
      IPAddress ip;
      if (IPAddress.TryParse(strIPAddr, out ip))
      {
        byte[] address = ip.GetAddressBytes();
        nIPAddress += (uint)address[0] << 24;
        nIPAddress += (uint)address[1] << 16;
        nIPAddress += (uint)address[2] << 8;
        nIPAddress += address[3];
      }
      return nIPAddress;
    }
  }
}
