/*
 * One block of a virtual method table: the entries for one interface, tagged with that interface
 * and its ID, with lookup by ID or name and a size count.
 */
using System.Collections.Generic;
using System.Linq;

namespace VelneNex
{
    public class VMBlock : List<VMEntry>
    {
        private readonly Type _pInterface;
        private readonly int _nIID;

        public Type GetInterface()
        {
            return _pInterface;
        }

        public int GetID()
        {
            return _nIID;
        }

        /// <summary>
        /// First entry with this ID, or null; the string overload below matches by name the same
        /// way.
        /// </summary>
        public VMEntry Find(int nID)
        {
            return this.FirstOrDefault(vmEntry => vmEntry.GetID() == nID);
        }

        public VMEntry Find(string strName)
        {
            return this.FirstOrDefault(vmEntry => vmEntry.GetIdent() == strName);
        }

        /// <summary>
        /// Copies the interface and ID and adds the same VMEntry objects, so the copy shares its
        /// entries with the original.
        /// </summary>
        public VMBlock(VMBlock other)
        {
            _pInterface = other.GetInterface();
            _nIID = other.GetID();

            foreach (VMEntry element in other)
            {
                Add(element);
            }
        }

        public VMBlock(Type pInterface, int nIID)
        {
            _pInterface = pInterface;
            _nIID = nIID;
        }

        public VMBlock() // Used by the constructor of VMTable
        {
            _pInterface = null;
            _nIID = 0;
        }

        public string GetName()
        {
            return _pInterface.GetName();
        }

        /// <summary>
        /// 4 plus each entry's size, rounded up to even: three entries give 4+9 = 13, returned as
        /// 14.
        /// </summary>
        public int GetSize()
        {
            int nSize = 4;

            for (int nIndex = 0; nIndex < Count;)
            {
                nSize += this[nIndex++].GetSize();
            }

            return ((nSize & 1) == 0) ? nSize : nSize + 1;
        }

        public void Empty()
        {
            Clear();
        }
    }
}
