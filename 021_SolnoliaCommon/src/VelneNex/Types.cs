/*
 * Keeps a list of types and answers questions about it through each entry's base-type chain as
 * well as the entry itself. Field lookups and membership checks walk from each entry up through
 * its base types. Adding a type relies on that membership check, so a type that is already an
 * entry or the base of one is not added again. Index lookups match entries exactly.
 */
using System.Collections.Generic;

namespace Solnolia.Common.VelneNex
{
    public class Types : List<Type>
    {
        public Symbol FindField(string strName)
        {
            for (int nCount = 0; nCount < Count; nCount++)
            {
                Type pType = this[nCount];

                Symbol pField = pType.FindField(strName);

                // The search climbs to the base type only while nothing has been found, so the
                // field nearest the entry wins, and the first entry with a match decides the
                // result.
                while (pField == null && pType.IsDerived())
                {
                    pField = (pType = pType.BaseType).FindField(strName);
                }

                if (pField != null)
                {
                    return (pField);
                }
            }

            return (null);
        }

        public bool FindAnyType(Type pType)
        {
            for (int nCount = 0; nCount < Count; nCount++)
            {
                if (this[nCount] == pType)
                    return (true);

                Type pBase = this[nCount];
                while (pBase.IsDerived())
                {
                    if ((pBase = pBase.BaseType) == pType)
                        return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Searches from the end and stops at the last equal entry; when none is equal the loop
        /// runs down to -1, which is returned.
        /// </summary>
        public int FindType(Type pType)
        {
            int nCount = Count - 1;

            while (nCount >= 0 && pType != this[nCount])
            {
                --nCount;
            }

            return (nCount);
        }

        /// <summary>
        /// Returns the new index, or -1 when pType already is an entry or the base of one.
        /// </summary>
        public int AddType(Type pType)
        {
            if (!FindAnyType(pType))
            {
                Add(pType);

                return (Count - 1);
            }

            return (-1);
        }
    }
}
