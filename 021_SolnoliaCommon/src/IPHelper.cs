using System;
using System.Linq;
using System.Net;

namespace Solnolia.Common
{
  public class IPHelper
  {
    public static readonly IPAddress IP_ZERO = new IPAddress(0);

    /// <summary>
    /// Fügt in einen String x-Leerzeichen am angegebenen Index ein.
    /// </summary>
    /// <param name="strIPAddress">Der zu behandelnde Sring</param>
    /// <param name="nStart"> Der Index ab dem gefüllt werden soll</param>
    /// <param name="nGoal"> Der Index bis zu dem gefüllt werden soll</param>

    public static void AdjustIPAddress(ref string strIPAddress, int nStart, int nGoal)
    {
      int pos = strIPAddress.IndexOf('.', nStart);
      //Falls pos = -1 wird er auf die string length gesetzt
      if (pos == -1)
        pos = strIPAddress.Length;
      //Fall der Wert schon grösser ist als :
      if (pos >= nGoal)
        return;
      switch (nGoal - pos)
      {
        default:
          return;//zu viel
        case 3: //fehlt 3
          strIPAddress = strIPAddress.Insert(nStart, "   ");
          return;
        case 2: //fehlt 2
          strIPAddress = strIPAddress.Insert(nStart, "  ");
          return;
        case 1: //fehlt 1
          strIPAddress = strIPAddress.Insert(nStart, " ");
          return;
      }
    }
    /// <summary>
    /// Wandelt eine IPAdresse in ein Long um.
    /// </summary>
    /// <param name="strIPAddress">Die unumzuwandelnde IPAdresse</param>
    /// <param name="bBigEndian">Soll big Endian oder small Endian benutzt werden</param>
    public static uint ParseIPAddress(string strIPAddress, bool bBigEndian, out bool bParseOK)
    {
      // Unparsable input returns 0 with bParseOK false.
      uint nIPAddress = 0;
      // IPAdresse zu umzuwandelnde IPAdresse ist in strIPAddress gespeicher!!
      IPAddress ip;
      bParseOK = IPAddress.TryParse(strIPAddress, out ip);
      if (bParseOK)
      {
        byte[] address = ip.GetAddressBytes();
        // Falls BigEndian und gleichzeitig BitConverter small Endian benutzt => drehe IPAdress
        if ((bBigEndian == true && BitConverter.IsLittleEndian == true) ||
          (bBigEndian == false && BitConverter.IsLittleEndian == false))
          address = address.Reverse().ToArray();
        for (int i = 0; i < address.Length; i++)
        {
          byte nPart = address[i];
          nIPAddress = nIPAddress + ((uint)nPart << i * 8);
        }

      }
      return nIPAddress;
    }
    /// <summary>
    /// Macht aus einem  IPAdress long einen String
    /// </summary>
    /// <param name="nIPAddress">IP-Adress bytes</param>
    /// <param name="bBigEndian">Falls der Wert in einem Big-Endian Format eingelesen wurde</param>
    /// <returns></returns>
    public static string FormatIPAddress(uint nIPAddress, bool bBigEndian)
    {
      IPAddress ip = new IPAddress(nIPAddress);
      byte[] address = ip.GetAddressBytes();
      // Falls BigEndian und gleichzeitig BitConverter small Endian benutzt => drehe IPAdress
      if ((bBigEndian == true && BitConverter.IsLittleEndian == true) ||
          (bBigEndian == false && BitConverter.IsLittleEndian == false))
        address = address.Reverse().ToArray();
      IPAddress final = new IPAddress(address);
      return final.ToString();

    }

    /// <summary>
    /// returns IPAddress from given ipString or ZERO if it cannot be parsed.
    /// </summary>
    public static IPAddress ToIP(string ipString)
    {
      IPAddress ip;
      return (!string.IsNullOrEmpty(ipString) && IPAddress.TryParse(ipString, out ip))
        ? ip
        : IP_ZERO;
    }
  }
}
