using System;
using System.Linq;
using System.Net;

namespace FenvoDor
{
  public class IPHelper
  {
    public static void AdjustIPAddress(ref string strIPAddress, int nStart, int nGoal)
    {
      int nPosition = strIPAddress.IndexOf('.', nStart);
      if (nPosition == -1)
      {
        nPosition = strIPAddress.Length;
      }

      if (nPosition >= nGoal)
      {
        return;
      }

      // adjust positions with leading blanks:
      int nBlanks = nGoal - nPosition;

      // Only gaps of 1 to 3 are padded; a larger gap leaves the string unchanged.
      switch (nBlanks)
      {
        case 3:
          strIPAddress = strIPAddress.Insert(nStart, "   ");
          break;

        case 2:
          strIPAddress = strIPAddress.Insert(nStart, "  ");
          break;

        case 1:
          strIPAddress = strIPAddress.Insert(nStart, " ");
          break;
      }
    }

    public static uint ParseIPAddress(string strIPAddress, bool bBigEndian, out bool bParseOK)
    {
      uint retVal = 0;

      IPAddress ip;
      bParseOK = IPAddress.TryParse(strIPAddress, out ip);
      if (bParseOK)
      {
        byte[] bytes = ip.GetAddressBytes();

        // Bytes are reversed when the requested order differs from the machine order; byte 0 then
        // lands in the lowest eight bits of the result.
        if (bBigEndian && BitConverter.IsLittleEndian || !bBigEndian && !BitConverter.IsLittleEndian)
        {
          var flipped = bytes.Reverse().ToArray();
          bytes = flipped;
        }

        for (int i = 0; i < bytes.Length; i++)
        {
          byte b = bytes[i];

          // The result is 0 with bParseOK false when the text does not parse.
          retVal += Convert.ToUInt32(b) <<  i*8 ;
        }
      }

      return retVal;
    }

    public static String FormatIPAddress(uint nIPAddress, bool bBigEndian)
    {
      string ip;

      // The IPAddress(long) constructor reads the value in machine byte order, so the flip below
      // gives the same requested byte order as ParseIPAddress.
      var ipAddress = new IPAddress(nIPAddress);
      var bites = ipAddress.GetAddressBytes();

      if (bBigEndian && BitConverter.IsLittleEndian || !bBigEndian && !BitConverter.IsLittleEndian)
      {
        var flipped = bites.Reverse().ToArray();
        bites = flipped;
      }

      var adr = new IPAddress(bites);
      ip = adr.ToString();

      return ip;
    }

    public static IPAddress ToIP(string ipString)
    {
      IPAddress ip;

      bool bOk = IPAddress.TryParse(ipString, out ip);
      if (string.IsNullOrEmpty(ipString) || !bOk)
      {
        ip = new IPAddress(0);
      }

      return ip;
    }
  }
}
