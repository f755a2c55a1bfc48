/*
 * Builds the lookup table once, in the static initializer, then folds each byte into a register
 * that starts as all ones and is inverted at the end.
 */
namespace Solnolia.Common.FileEncryption
{
    /// <summary>CRC-32 (polynomial 0xEDB88320, as used by zip/Ethernet) over a byte range.</summary>
    public static class CalcCrc
    {
        private static readonly uint[] Table = CreateTable();

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        public static uint CRC32(byte[] data, int offset, int length)
        {
            uint crc = 0xFFFFFFFF;
            // Length 0 skips the loop, giving 0xFFFFFFFF ^ 0xFFFFFFFF = 0; a range past the end of
            // the array throws.
            for (int i = offset; i < offset + length; i++)
                crc = Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }
    }
}
