using System;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    /// Array-Index
    /// </summary>
    public class ArrayIndex
    {
        /// <summary>
        /// Empty unless built from a name.
        /// </summary>
        private string _idxName;
        /// <summary>
        /// index
        /// </summary>
        public int _index;
        /// <summary>
        /// Offset
        /// </summary>
        public int _offset;
        /// <summary>
        /// Array-Length
        /// </summary>
        public int _arrLength;
        /// <summary>
        /// size
        /// </summary>
        public int _size;
        /// <summary>
        /// Address
        /// </summary>
        public int _address;
        public AccessMode _access;
        public SymbolType _type;
        public bool _isIndirect;

        /// <summary>
        /// An address of -1 means no address yet; an array length of 0 means CalcAddress checks no
        /// upper limit.
        /// </summary>
        public ArrayIndex(int index)
        {
            _idxName = string.Empty;
            _index = index;             //!< array index am/an
            _offset = 0;                //!< array offset o1/o2
            _arrLength = 0;             //!< array length l1/l2
            _size = 0;                  //!< array byte size s1/s2
            _address = -1;              //!< array base address
            _access = AccessMode.acNONE;   //!< variable access mode
            _type = SymbolType.otVOID;     //!< variable type
            _isIndirect = false;        //!< is indirect array
        }

        /// <summary>
        /// The index stays -1 until SetIndex assigns one; CalcAddress rejects -1 whenever the
        /// offset is 0 or more.
        /// </summary>
        public ArrayIndex(string idxName)
        {
            _idxName = idxName;
            _index = -1;                //!< array index am/an
            _offset = 0;                //!< array offset o1/o2
            _arrLength = 0;             //!< array length l1/l2
            _size = 0;                  //!< array byte size s1/s2
            _address = -1;              //!< array base address
            _access = AccessMode.acNONE;   //!< variable access mode
            _type = SymbolType.otVOID;     //!< variable type
            _isIndirect = false;        //!< is indirect array
        }
    }
}
