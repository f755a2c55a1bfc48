using System;
using System.Collections;
using System.Linq;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    /// Array-Indexes
    /// </summary>
    public class ArrayIndexes
    {
        /// <summary>
        /// base address
        /// </summary>
        public int _baseAddress;
        /// <summary>
        /// Array-Indexes
        /// </summary>
        public ArrayList _arrIndexes;

        /// <summary>
        /// C'tor
        /// </summary>
        public ArrayIndexes()
        {
            _baseAddress = 0;
            _arrIndexes = new ArrayList();
        }
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="indexes">ARray-Indexes</param>
        public ArrayIndexes(ArrayIndexes indexes)
        {
            // Only the list is new; the ArrayIndex objects are shared, so SetIndex on the copy
            // also changes the source.
            _arrIndexes = new ArrayList();
            foreach (var item in indexes._arrIndexes)
            {
                _arrIndexes.Add(item);
            }
            _baseAddress = indexes._baseAddress;
        }
        /// <summary>
        /// SetIndex
        /// </summary>
        /// <param name="nDim">dim</param>
        /// <param name="nIndex">index</param>
        /// <returns></returns>
        public bool SetIndex(int nDim, int nIndex)
        {
            // Only the upper bound is checked, so nDim must not be negative.
            if (nDim < _arrIndexes.Count)
            {
                ((ArrayIndex)_arrIndexes[nDim])._index = nIndex;
                return true;
            }
            return false;
        }
        /// <summary>
        /// CalcAdress
        /// </summary>
        /// <param name="addr">addr</param>
        /// <returns>true/false</returns>
        public bool CalcAddress(ref int addr)
        {
            // Address = base + sum of (index - offset) * size, e.g. base 1000 with dims (offset 1,
            // size 40) and (offset 0, size 4) at indexes 2 and 3 gives 1000 + 40 + 12 = 1052.
            addr = _baseAddress; // start with array base address
            for (int i = 0; i < _arrIndexes.Count; i++)
            {

                // j is the zero-based position; below 0, or at or past a non-zero length, sets
                // addr to -1 and fails.
                int j = ((ArrayIndex)_arrIndexes[i])._index - ((ArrayIndex)_arrIndexes[i])._offset;

                // check lower and upper index limits
                if (j < 0 ||
                    (((ArrayIndex)_arrIndexes[i])._arrLength != 0 &&
                     j >= ((ArrayIndex)_arrIndexes[i])._arrLength)) {
                    addr = -1;
                    return false;
                }
                addr += j*((ArrayIndex) _arrIndexes[i])._size; // accumulate respective index
            }
            return true;
        }
    }
}
