/*
 * Reads a count-prefixed sequence of length-prefixed strings from a binary stream and appends them
 * to this list. Callers can then map a name to its position, or a position back to its name.
 */
using System.Collections.Generic;
using System.IO;

namespace VelneNex
{
    public class CFileList : List<string>
    {
        public void Serialize(BinaryReader binReader)
        {
            var nCount = ReadCount(binReader);
            for (; nCount > 0; nCount--)
            {
                var strFilename = new CString();
                strFilename.Serialize(binReader);
                Add(strFilename.GetString);
            }
        }

        /// <summary>
        /// A 16-bit count of 0xFFFF is an escape and the real count follows as 32 bits: 0A 00 gives
        /// 10, while FF FF 10 27 00 00 gives 10000.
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
        
        /// <summary>
        /// The comparison is ordinal and ignores case; the first match wins, and -1 means no entry
        /// matched.
        /// </summary>
        public int GetIndex(string strFilename)
        {
            var nCount = Count;
            for (int i = 0; i < nCount; i++)
            {
                if (string.Compare(this[i], strFilename, System.StringComparison.OrdinalIgnoreCase) == 0)
                    return i;
            }
            return -1;
        }

        public string GetFile(int nIndex)
        {
            return this[nIndex];
        }
    }
}
