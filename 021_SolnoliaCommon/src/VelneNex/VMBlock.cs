/*
 * Groups method entries under one interface type and ID, finds entries by ID or name, and computes
 * the block's byte size, which VMTable sums and reproduces through the copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Common.VelneNex
{
    public class VMBlock : List<VMEntry>
    {
        private readonly Type _pInterface;
        private readonly int _nIID;

        public Type GetInterface()
        {
            return this._pInterface;
        }

        public int GetID()
        {
            return _nIID;
        }

        /// <summary>
        /// Returns the first entry whose ID matches, or null when none does.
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
        /// Entry references are added as they are, so both blocks share the same VMEntry objects.
        /// </summary>
        public VMBlock(VMBlock other)
        {
            _pInterface = other.GetInterface();
            _nIID = other.GetID();
            foreach (var entry in other) this.Add(entry);
        }

        public VMBlock(Type pInterface, int nIID)
        {
            _pInterface = pInterface;
            _nIID = nIID;
        }

        public VMBlock()
        {
            _pInterface = null;
            _nIID = 0;
        }

        public string GetName()
        {
            return _pInterface.GetName();
        }

        /// <summary>
        /// Starts at 4 and adds each entry's size, then rounds an odd total up to even: three
        /// entries give 4 + 9 = 13, returned as 14.
        /// </summary>
        public int GetSize()
        {
            var nOffset = 4;
            for (var i = 0; i < Count; i++)
            {
                VMEntry vmEntry = this[i];
                nOffset += vmEntry.GetSize();
            }

            if ((nOffset & 0x1) == 0)
                return nOffset;

            return nOffset + 1;
        }

        public void Empty()
        {
            Clear();
        }
    }
}
