/*
 * Orders two ListView rows by the column and direction set in Column and SortOrder;
 * AddVariablesDialog sets these and then calls Sort. Columns 0 and 1 are compared as text without
 * regard to case, columns 2 and 3 are parsed as Int32 and compared as numbers. Any other column,
 * or SortOrder.None, makes the rows compare as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Implementiert die Sortierlogik für Listenansichts-Sortiervorgänge.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Created with the culture that is current when the comparer is constructed.
        /// </summary>
        private readonly CaseInsensitiveComparer _comparer;

        public int Column { get; set; }

        public SortOrder SortOrder { get; set; }

        public ListViewItemComparer()
        {
            Column = 0;
            SortOrder = SortOrder.None;
            _comparer = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Both arguments must be ListViewItem instances, or the casts throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            var listItemX = (ListViewItem)x;
            var listItemY = (ListViewItem)y;

            int iCompareRes = 0;
            switch (Column)
            {
                case 0:
                case 1:
                    iCompareRes = _comparer.Compare(listItemX.SubItems[Column].Text, listItemY.SubItems[Column].Text);
                    break;
                case 2:
                case 3:
                    // A numeric comparison puts "9" before "10", where a text comparison would put
                    // it after. Text that is not an integer makes Convert.ToInt32 throw.
                    int iX = Convert.ToInt32(listItemX.SubItems[Column].Text);
                    int iY = Convert.ToInt32(listItemY.SubItems[Column].Text);
                    iCompareRes = iX < iY ? -1 : (iX > iY ? 1 : 0);
                    break;
            }

            // Berücksichtigen, ob eine alphabetisch umgekehrte sortierung
            // erfolgen soll oder nicht. 
            switch (SortOrder)
            {
                // Negating the result reverses the order for a descending sort.
                case SortOrder.Descending:
                    iCompareRes = -iCompareRes;
                    break;
                case SortOrder.None:
                    iCompareRes = 0;
                    break;
            }

            // Das Vergleichsergebnis zurückgeben.
            return iCompareRes;
        }
    }
}
