/*
 * Holds the interface blocks of one object type, searches them in list order for an interface by
 * ID or a method by ID or name, and sums their sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Common.VelneNex
{
    public class VMTable : List<VMBlock>
    {
        private readonly Type _pObject;

        public Type GetObject()
        {
            return this._pObject;
        }

        public VMBlock FindInterface(int nID)
        {
            return this.FirstOrDefault(vmBlock => vmBlock.GetID() == nID);
        }

        public VMEntry FindMethod(int nID)
        {
            return this.Select(vmBlock => vmBlock.Find(nID)).FirstOrDefault(vmEntry => vmEntry != null);
        }

        public VMEntry FindMethod(string strName)
        {
            return this.Select(vmBlock => vmBlock.Find(strName)).FirstOrDefault(vmEntry => vmEntry != null);
        }

        public VMTable(Type pObject)
        {
            _pObject = pObject;
            // Every new table starts with one empty block that has a null interface and ID 0, so a
            // fresh table's size is 4 + 4 = 8.
            Add(new VMBlock());
        }

        public int GetSize()
        {
            int nOffset = 0;
            for (var i = 0; i < Count; i++)
            {
                VMBlock vmBlock = this[i];
                nOffset += vmBlock.GetSize();
            }

            return nOffset + 4;
        }

        public void Empty()
        {
            this.Clear();
        }

        /// <summary>
        /// Blocks are rebuilt with the copy constructor, but their entries stay shared with the
        /// source table.
        /// </summary>
        public void Copy(VMTable pOther)
        {
            Empty();
            foreach (VMBlock vmBlock in pOther)
                Add(new VMBlock(vmBlock));
        }

    }
}
