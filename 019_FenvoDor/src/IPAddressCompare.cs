/*
 * Compares dotted IP address strings by turning each into a 32-bit number and comparing the
 * numbers, with the bBackwards flag choosing which of two byte orders is used.
 */
using System.Net;

namespace FenvoDor
{
  public class IPAddressCompare
  {
    /// <summary>
    /// Returns true if two strings with an IP adress are equal. 
    /// </summary>
    public static bool AreEqual(string strIPAddress1, string strIPAddress2, bool bBackwards)
    {
      if (bBackwards)
      {
        return IPAddressToLongBackwards(strIPAddress1) == IPAddressToLongBackwards(strIPAddress2);
      }

      return IPAddressToLong(strIPAddress1) == IPAddressToLong(strIPAddress2);
    }

    public static bool IsGreater(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
      {
        return IPAddressToLongBackwards(strToCompare) > IPAddressToLongBackwards(strCompareAgainst);
      }

      return IPAddressToLong(strToCompare) > IPAddressToLong(strCompareAgainst);
    }

    public static bool IsLess(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
      {
        return IPAddressToLongBackwards(strToCompare) < IPAddressToLongBackwards(strCompareAgainst);
      }

      return IPAddressToLong(strToCompare) < IPAddressToLong(strCompareAgainst);
    }

    public static bool IsGreaterOrEqual(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
      {
        return IPAddressToLongBackwards(strToCompare) >= IPAddressToLongBackwards(strCompareAgainst);
      }

      return IPAddressToLong(strToCompare) >= IPAddressToLong(strCompareAgainst);
    }

    public static bool IsLessOrEqual(string strToCompare, string strCompareAgainst, bool bBackwards)
    {
      if (bBackwards)
      {
        return IPAddressToLongBackwards(strToCompare) <= IPAddressToLongBackwards(strCompareAgainst);
      }

      return IPAddressToLong(strToCompare) <= IPAddressToLong(strCompareAgainst);
    }

    /// <summary>
    /// Converts an unsigned integer to an IPAddress string
    /// </summary>
    public static string LongToIPAddress(uint ipAdrLong)
    {
      IPAddress ip = new IPAddress(ipAdrLong);
      return ip.ToString();
    }

    public static uint IPAddressToLong(string strIPAddr)
    {
      IPAddress address;
      uint longAddress = 0;
      if (IPAddress.TryParse(strIPAddr, out address))
      {
        byte[] bytes = address.GetAddressBytes();
        longAddress += ((uint) bytes[3]) << 24;
        longAddress += ((uint) bytes[2]) << 16;
        longAddress += ((uint) bytes[1]) << 8;
        longAddress += (bytes[0]);
      }

      return longAddress;
    }

    public static uint IPAddressToLongBackwards(string strIPAddr)
    {
      IPAddress address;
      uint longAddress = 0;
      if (IPAddress.TryParse(strIPAddr, out address))
      {
        byte[] bytes = address.GetAddressBytes();
        // The first octet goes to the top byte, so the numeric order of the results follows the
        // left-to-right order of the octets.
        longAddress += ((uint)bytes[0]) << 24;
        longAddress += ((uint)bytes[1]) << 16;
        longAddress += ((uint)bytes[2]) << 8;
        longAddress += (bytes[3]);
      }
      return longAddress;
    }    
  }
}
