using System.IO;

namespace FenvoDor
{
    /// <summary>
    /// CRC-16 (polynomial 0x1021) of configuration data and files, as HardwareConfigFiles
    /// writes it into the consistency data of a download.
    /// </summary>
    internal static class CRCHelper
    {
        /// <summary>
        /// Continues the CRC <paramref name="crc"/> over the first <paramref name="length"/> bytes.
        /// </summary>
        public static ushort CRC16Calculate(byte[] buffer, uint length, ushort crc)
        {
            for (uint i = 0; i < length; i++)
            {
                crc ^= (ushort)(buffer[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        /// <summary>
        /// One CRC over the contents of all files, in the order given.
        /// </summary>
        public static ushort GetCRC(params FileInfo[] files)
        {
            ushort crc = 0;
            foreach (var file in files)
            {
                byte[] data = File.ReadAllBytes(file.FullName);
                crc = CRC16Calculate(data, (uint)data.Length, crc);
            }
            return crc;
        }
    }
}
