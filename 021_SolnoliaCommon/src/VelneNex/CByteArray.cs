/*
 * Holds a block of bytes read from a binary stream as a length prefix followed by that many bytes;
 * each read replaces the earlier content.
 */
using System.IO;
using System.Text;

namespace Solnolia.Common.VelneNex
{
    public class CByteArray
    {
        public byte[] GetByteArray { get; private set; }

        /// <summary>Replaces the content by nSize zero bytes.</summary>
        public void SetSize(int nSize)
        {
            GetByteArray = new byte[nSize];
        }

        public void Serialize(BinaryReader binReader)
        {
            GetByteArray = ReadByteArray(binReader);
        }
        
        public byte[] ReadByteArray(BinaryReader binReader)
        {
            var nLen = ReadCount(binReader);
            return binReader.ReadBytes((int)nLen);
        }
        
        /// <summary>
        /// A 16-bit count, unless it is 0xFFFF, which means a 32-bit count follows: bytes 10 00
        /// give 16, and bytes FF FF 00 00 01 00 give 65536.
        /// </summary>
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
}
