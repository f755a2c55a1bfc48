/*
 * Holds the addressing fields of one process-data entry, from protocol and object index to bus
 * position in bits, as settable properties.
 */
using System;

namespace Solnolia.Common.Jet32
{
    public class SPDOAddress
    {
        public byte Protocol { get; set; }
        public byte DataType { get; set; }
        public UInt32 DeviceID { get; set; }
        public UInt16 ObjIndex { get; set; }
        public byte SubIndex { get; set; }
        public UInt16 DataLen { get; set; }

        public UInt32 BusID { get; set; }
        public UInt32 BitOffset { get; set; }
        public UInt32 BitLen { get; set; }

        /// <summary>
        /// Copies each argument to its property unchanged, in parameter order, with no range
        /// checks; a BitLen of 0, for example, is stored as given.
        /// </summary>
        public SPDOAddress(byte protocol, byte dataType, UInt32 deviceID, UInt16 objIndex, byte subIndex, UInt16 dataLen, UInt32 busID, UInt32 bitOffset, UInt32 bitLen)
        {
            this.Protocol   = protocol;
            this.DataType   = dataType;
            this.DeviceID   = deviceID;
            this.ObjIndex   = objIndex;
            this.SubIndex   = subIndex;
            this.DataLen    = dataLen;
            this.BusID      = busID;
            this.BitOffset  = bitOffset;
            this.BitLen     = bitLen;
        }
    }
}
