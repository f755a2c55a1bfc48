using System;
using System.Globalization;
using System.IO;
using System.Web;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// The value of a symbol or variable: one slot per kind (int, uint, int64, double, string,
    /// byte array), plus the bit to set or clear on a bit write (-1 = none) and a task's state.
    /// </summary>
    public class Value
    {
        public long IntValue { get; set; }
        public uint UintValue { get; set; }
        public long Int64Value { get; set; }
        public double DoubleValue { get; set; }
        public string StringValue { get; set; } = string.Empty;
        public CByteArray ArrValue { get; set; } = new CByteArray();
        public int SetBitValue { get; set; } = -1;
        public int ClearBitValue { get; set; } = -1;
        public TaskValue TaskValue { get; set; }

        public void Clear()
        {
            IntValue = 0;
            UintValue = 0;
            Int64Value = 0;
            DoubleValue = 0;
            StringValue = string.Empty;
            ArrValue = new CByteArray();
            SetBitValue = -1;
            ClearBitValue = -1;
            TaskValue = null;
        }

        /// <summary>
        /// Same order as the symbol file writes it: string, byte array, double, int32; from
        /// version 20 on a 64-bit integer follows.
        /// </summary>
        public void Serialize(BinaryReader binReader, int nVersion)
        {
            Clear();
            CString str = new CString();
            str.Serialize(binReader);
            StringValue = str.GetString;
            ArrValue.Serialize(binReader);
            DoubleValue = binReader.ReadDouble();
            IntValue = binReader.ReadInt32();
            UintValue = unchecked((uint)IntValue);
            Int64Value = nVersion >= 20 ? binReader.ReadInt64() : IntValue;
        }

        public string ToJson()
        {
            return "{ " + string.Join(", ",
                $"\"Int\": {IntValue}",
                $"\"Int64\": {Int64Value}",
                "\"Double\": " + DoubleValue.ToString("R", CultureInfo.InvariantCulture),
                "\"String\": \"" + HttpUtility.JavaScriptStringEncode(StringValue) + "\"") + " }";
        }
    }

    /// <summary>State of an STX task as read from the controller.</summary>
    public class TaskValue
    {
        public int TaskId { get; set; }
        public string Status { get; set; }
        public int Address { get; set; }
        public int Block { get; set; }
        public int FramePointer { get; set; }
        public int Module { get; set; }
        public int ThisPointer { get; set; }
    }
}
