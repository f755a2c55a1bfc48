/*
 * Holds a base address and a list of ArrayIndex dimensions for one array access, and turns them
 * into a single address.
 */
using System;
using System.Collections;
using System.Linq;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    public class ArrayIndexes
    {
        public int _baseAddress;
        public ArrayList _arrIndexes;

        public ArrayIndexes()
        {
            _baseAddress = 0;
            _arrIndexes = new ArrayList();
        }

        /// <summary>
        /// The copy gets its own list but shares the ArrayIndex objects, so SetIndex on the copy
        /// also changes the source's indexes.
        /// </summary>
        public ArrayIndexes(ArrayIndexes indexes)
        {
            _arrIndexes = new ArrayList();
            foreach (var item in indexes._arrIndexes)
            {
                _arrIndexes.Add(item);
            }

            _baseAddress = indexes._baseAddress;
        }

        /// <summary>
        /// Returns false when nDim is at or past the dimension count; a negative nDim passes the
        /// check, and the ArrayList indexer then throws.
        /// </summary>
        public Boolean SetIndex(int nDim, int nIndex)
        {
            if (nDim < _arrIndexes.Count)
            {
                ((ArrayIndex)_arrIndexes[nDim])._index = nIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each dimension adds (index - offset) * size to the base, and a zero length means no
        /// upper bound. For example, base 1000, index 3, offset 1, length 10 and size 4 give 1008.
        /// A negative or too-large index sets addr to -1 and returns false.
        /// </summary>
        public Boolean CalcAddress(ref int addr)
        {
            addr = _baseAddress;
            for (int i = 0; i < _arrIndexes.Count; i++)
            {
                int nIndex = ((ArrayIndex)_arrIndexes[i])._index - ((ArrayIndex)_arrIndexes[i])._offset;
                if (nIndex < 0 || (((ArrayIndex)_arrIndexes[i])._arrLength != 0 && nIndex >= ((ArrayIndex)_arrIndexes[i])._arrLength))
                {
                    addr = -1;
                    return false;
                }
                addr += nIndex * ((ArrayIndex)_arrIndexes[i])._size;
            }
            return true;
        }
    }
}
