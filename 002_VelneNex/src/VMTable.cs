/*
 * Virtual method table of one type: a list of VMBlocks that starts with one empty block of ID 0
 * and is searched in block order for interfaces and methods.
 */
using System.Collections.Generic;
using System.Linq;

namespace VelneNex
{
    public class VMTable : List<VMBlock>
    {
        private readonly Type _pObject;

        public Type GetObject()
        {
            return _pObject;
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
            Add(new VMBlock());
        }

        /// <summary>
        /// Sums the block sizes plus 4; a table holding only the empty default block gives 4+4 = 8.
        /// </summary>
        public int GetSize()
        {
            int nSize = 0;
            for (int nIndex = 0; nIndex < Count;)
            {
                VMBlock pBlock = this[nIndex++];
                nSize += pBlock.GetSize();
            }

            return (nSize + 4); // 4 for #end#
        }

        public void Empty()
        {
            Clear();
        }

        /// <summary>
        /// Replaces every block, the default one included, with new blocks built from pOther's,
        /// which still share its entries.
        /// </summary>
        public void Copy(VMTable pOther)
        {
            Empty();

            foreach (VMBlock vmTable in pOther)
            {
                Add(new VMBlock(vmTable));
            }
        }
    }
}
