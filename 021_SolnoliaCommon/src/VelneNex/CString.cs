/*
 * Decodes a length-prefixed string from a binary stream. ReadStringLength parses a variable-width
 * prefix that also picks one-byte ASCII or two-byte UTF-16 characters, ReadString reads that many
 * characters, and Serialize keeps the result in GetString.
 */
namespace Solnolia.Common.VelneNex
{
    public class CString
    {
        public string GetString { get; private set; }
        public void Serialize(System.IO.BinaryReader binReader)
        {
            GetString = ReadString(binReader);
        }
        /// <summary>
        /// A byte below 0xff is the length itself. 0xff escapes to a little-endian UInt16, and a
        /// UInt16 of 0xfffe switches to two-byte characters and starts over with a fresh byte or
        /// UInt16. Example: bytes FF FE FF 05 give length 5 with nCharSize 2.
        /// </summary>
        public uint ReadStringLength(System.IO.BinaryReader binReader, out int nCharSize)
        {
            nCharSize = 1;
            byte byteLength = binReader.ReadByte();
            if (byteLength < 0xff)
            {
                return byteLength;
            }
            ushort wordLength = binReader.ReadUInt16();
            if (wordLength != 0xfffe)
            {
                return wordLength;
            }
            nCharSize = 2;
            byteLength = binReader.ReadByte();
            if (byteLength < 0xff)
            {
                return byteLength;
            }
            wordLength = binReader.ReadUInt16();
            return wordLength;
        }
        public string ReadString(System.IO.BinaryReader binReader)
        {
            int nCharSize;
            uint length = this.ReadStringLength(binReader, out nCharSize);
            if (nCharSize == 1)
            {
                byte[] dst = new byte[length];
                binReader.Read(dst, 0, (int)length);
                return System.Text.Encoding.ASCII.GetString(dst);
            }
            // The length counts characters, so two-byte text reads twice as many bytes, e.g. 5
            // characters are 10 bytes.
            length = length * 2;
            byte[] dstUnicode = new byte[length];
            binReader.Read(dstUnicode, 0, (int)length);
            return System.Text.Encoding.Unicode.GetString(dstUnicode);
        }
    }
}
