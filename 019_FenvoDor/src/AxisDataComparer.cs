/*
 * Orders AxisData items by where their Name sits in a list the caller supplies, so a sort follows
 * that list's order.
 */
using System.Collections.Generic;

namespace FenvoDor
{
    public class AxisDataComparer : IComparer<AxisData>
    {
        public List<string> _listAxisNamesInOrder;

        public AxisDataComparer(List<string> listAxisNamesInOrder)
        {
            _listAxisNamesInOrder = listAxisNamesInOrder;
        }

        /// <summary>
        /// A name missing from the list gets index -1, so it sorts before every listed name, and
        /// two missing names compare equal.
        /// </summary>
        public int Compare(AxisData x, AxisData y)
        {
            int indexX = _listAxisNamesInOrder.IndexOf(x.Name);
            int indexY = _listAxisNamesInOrder.IndexOf(y.Name);
            if (indexX < indexY)
                return -1;
            if (indexX > indexY)
                return 1;
            return 0;
        }
    }
}
