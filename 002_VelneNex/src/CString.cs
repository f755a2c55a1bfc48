/*
 * Decodes length-prefixed byte arrays and strings from a binary stream. Each Serialize call reads
 * one record and overwrites the exposed property, so one instance can be reused across reads if
 * the previous value is taken out first. String lengths count characters, and the prefix chooses
 * between one-byte ASCII and two-byte UTF-16 text.
 */
using System.IO;
using System.Text;

namespace VelneNex
{
    public class CByteArray
    {
        public byte[] GetByteArray { get; private set; }
        public void Serialize(BinaryReader binReader)
        {
            GetByteArray = ReadByteArray(binReader);
        }
        
        public byte[] ReadByteArray(BinaryReader binReader)
        {
            // This uses the same escape as list counts, where 0xFFFF widens the count to 32 bits.
            // A count above int.MaxValue turns negative in the cast, and ReadBytes rejects it.
            var nLen = ReadCount(binReader);
            return binReader.ReadBytes((int)nLen);
        }
        
        public uint ReadCount(BinaryReader binReader)
        {
            var nCount = binReader.ReadUInt16();
            if (nCount == 0xFFFF)
            {
                return binReader.ReadUInt32();
            }

            return nCount;
        }

    }
    public class CString
    {
        
        public string GetString { get; private set; }
        
        public void Serialize(BinaryReader binReader)
        {
            GetString = ReadString(binReader);
        }

        /// <summary>
        /// Examples: 05 is ASCII length 5; FF 2C 01 is ASCII length 300; FF FE FF 03 is UTF-16
        /// length 3.
        /// </summary>
        public uint ReadStringLength(BinaryReader binReader, out int nCharSize)
        {
            nCharSize = 1; //ASCII
            var nLen = binReader.ReadByte();
            if (nLen < 255)
                return nLen;
            var nLen2 = binReader.ReadUInt16();
            if (nLen2 != 0xFFFE)
                return nLen2;
            
            //0xFFFE marks a Unicode string, its length follows
            nCharSize = 2;
            nLen = binReader.ReadByte();
            if (nLen < 255)
                return nLen;
            nLen2 = binReader.ReadUInt16();
            return nLen2;
        }
        
        public string ReadString(BinaryReader binReader)
        {
            int nChar;
            var nLen = ReadStringLength(binReader, out nChar);
            if (nChar == 1)
            {
                var lpszTel = new byte[nLen];
                binReader.Read(lpszTel,0, (int)nLen);

                return Encoding.ASCII.GetString(lpszTel);
            }
            else
            {
                // The length counts characters, so UTF-16 text takes two bytes each: a length of 3
                // reads 6 bytes.
                var lpszTel = new byte[nLen*2];
                binReader.Read(lpszTel, 0, (int)nLen * 2);
                return Encoding.Unicode.GetString(lpszTel);
            }
        }
    }
}
