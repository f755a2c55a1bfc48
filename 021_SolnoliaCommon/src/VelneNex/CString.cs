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
        /// A byte below 0xff is the length. Otherwise a UInt16 follows, and 0xfffe there marks
        /// two-byte characters with the length read the same way again, e.g. ff fe ff 05 gives five
        /// wide characters.
        /// </summary>
        public uint ReadStringLength(System.IO.BinaryReader binReader, out int nCharSize)
        {
            nCharSize = 1;
            byte num = binReader.ReadByte();
            if (num < 0xff)
            {
                return num;
            }
            ushort num2 = binReader.ReadUInt16();
            if (num2 != 0xfffe)
            {
                return num2;
            }
            nCharSize = 2;
            num = binReader.ReadByte();
            if (num < 0xff)
            {
                return num;
            }
            num2 = binReader.ReadUInt16();
            return num2;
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
            // For wide strings the length counts characters, so the byte count is doubled before
            // reading UTF-16.
            length = length * 2;
            byte[] dstUnicode = new byte[length];
            binReader.Read(dstUnicode, 0, (int)length);
            return System.Text.Encoding.Unicode.GetString(dstUnicode);
        }
    }
}
