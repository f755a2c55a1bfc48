/*
 * Describes one dimension of an array access: either a fixed numeric index or a named index,
 * together with the offset, length and element size that ArrayIndexes.CalcAddress uses to turn the
 * index into an address step. A named index starts with _index -1, which CalcAddress rejects while
 * _offset is 0, until SetIndex gives it a value.
 */
using Solnolia.Common.VelneNex;
using System;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    public class ArrayIndex
    {
        private string _idxName;
        public int _index;
        public int _offset;
        public int _arrLength;
        public int _size;
        public int _address;
        public AccessMode _access;
        public SymbolType _type;
        public Boolean _isIndirect;

        public ArrayIndex(int index)
        {
            _idxName = String.Empty;
            _index = index;
            _offset = 0;
            _arrLength = 0;
            _size = 0;
            _address = -1;
            _access = AccessMode.acNONE;
            _type = SymbolType.otVOID;
            _isIndirect = false;
        }

        public ArrayIndex(string idxName)
        {
            _idxName = idxName;
            _index = -1;
            _offset = 0;
            _arrLength = 0;
            _size = 0;
            _address = -1;
            _access = AccessMode.acNONE;
            _type = SymbolType.otVOID;
            _isIndirect = false;
        }
    }
}
