/*
 * Holds combobox items that pair a shown value with a hidden string ID, plus static helpers around
 * them. Item text like "ID|value" or "ID|units|value" is split into those parts, and the hidden ID
 * is converted to int to read or set a WinForms ComboBox selection, or kept while an entry's shown
 * value is replaced.
 */
using System.Windows.Forms;
using Solnolia.Jet64DotNet;
using System;

namespace FenvoDor
{
    public class ComboboxEntry
    {
        #region Constructor
        public ComboboxEntry(string strID, string strValue)
        {
            ID = strID;
            _strValue = strValue;
            Units = false;
        }

        public ComboboxEntry(string strID, string strValue, string strUnits)
        {
            ID = strID;
            _strValue = strValue;
            // Convert.ToBoolean accepts "true" or "false" in any case and returns false for null;
            // other text, including the empty units DivideItem yields when only one separator is
            // present, throws FormatException.
            Units = Convert.ToBoolean(strUnits);
        }
        #endregion

        #region Properties
        public override string ToString()
        {
            return _strValue;
        }

        public string ID { get; set; }
        string _strValue;
        public string Value
        {
            get { return _strValue; }
            set { _strValue = value; }
        }
        public bool Units { get; set; }
        #endregion
    }


    public class ComboboxHelper
    {
        /// <summary>
        /// Splits an item (128|LED_T) into ID and value
        /// </summary>
        /// <param name="strItem"></param>
        /// <param name="strID"></param>
        /// <param name="strValue"></param>
        public static void DivideItem(string strItem, out string strID, out string strValue)
        {
            // Splits at the first pipe only, so "128|LED_T|x" gives ID "128" and value "LED_T|x";
            // text with no pipe becomes the whole value with an empty ID.
            int nSeparator = strItem.IndexOf("|", StringComparison.Ordinal);
            if (nSeparator > -1)
            {
                strID = strItem.Substring(0, nSeparator);
                strValue = strItem.Substring(nSeparator + 1);
            }
            else
            {
                strID = string.Empty;
                strValue = strItem;
            }
        }

        /// <summary>
        /// Expects "ID|units|value": "5|true|mm" gives ID "5", units "true", value "mm". With one
        /// pipe, "128|LED_T" gives empty units and value "LED_T"; with none, only the value is
        /// filled.
        /// </summary>
        public static void DivideItem(string strItem, out string strID, out string strValue, out string strUnits)
        {
            int nSeparator = strItem.IndexOf("|", StringComparison.Ordinal);
            if (nSeparator > -1)
            {
                strID = strItem.Substring(0, nSeparator);
                strItem = strItem.Substring(nSeparator + 1);

                nSeparator = strItem.IndexOf("|", StringComparison.Ordinal);
                if (nSeparator > -1)
                {
                    strUnits = strItem.Substring(0, nSeparator);
                    strValue = strItem.Substring(nSeparator + 1);
                }
                else
                {
                    strUnits = string.Empty;
                    strValue = strItem;
                }
            }
            else
            {
                strID = string.Empty;
                strValue = strItem;
                strUnits = string.Empty;
            }
        }

        /// <summary>
        /// Returns the ID of the selected combobox entry as integer value or -1 in case of an error
        /// </summary>
        /// <param name="cb"></param>
        public static int GetIDFromItem(ComboBox cb)
        {
            // Stays -1 when nothing is selected or the selection is not a ComboboxEntry; an ID
            // that is not a whole number makes Convert.ToInt32 throw FormatException instead of
            // returning -1.
            int nRet = -1;

            if (cb.SelectedItem != null)
            {
                if (cb.SelectedItem is ComboboxEntry currentEntry)
                {
                    nRet = Convert.ToInt32(currentEntry.ID);
                }
            }
            return nRet;
        }

        public static void SelectItemByID(int nID, ComboBox cBox)
        {
            // Starts at 0 and is kept when no entry matches, so an unknown ID selects the first
            // item; the count check only skips the assignment for an empty list.
            int index = 0;
            for (int i = 0; i < cBox.Items.Count; i++)
            {
                if (cBox.Items[i] is ComboboxEntry currentEntry && nID == Convert.ToInt32(currentEntry.ID))
                {
                    index = i;
                    break;
                }
            }

            if (cBox.Items.Count > index)
            {
                cBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Change the text of a combobox whilst keeping the selected index
        /// </summary>
        /// <param name="cbToChange"></param>
        /// <param name="cbParent"></param>
        /// <param name="nItem"></param>
        public static void ChangeComboBoxText(ComboBox cbToChange, ComboBox cbParent, int nItem = 0)
        {
            if (cbParent.SelectedIndex == -1)
                return;

            var cElemFrom = cbParent.SelectedItem as ComboboxEntry;
            if (cElemFrom == null)
                return;

            // Read before the swap because removing the item at nItem can change the selection,
            // which is restored afterwards; a box with nothing selected fails the test below and
            // is left alone.
            int nOldIndex = cbToChange.SelectedIndex;
            if (!(cbToChange.SelectedItem is ComboboxEntry))
                return;

            if (nItem >= cbToChange.Items.Count)
                return;

            var cOldElem = cbToChange.Items[nItem] as ComboboxEntry;
            if (cOldElem == null)
                return;

            string strID = cOldElem.ID;
            cbToChange.Items.RemoveAt(nItem);
            // Keeps the old ID but takes the parent's selected Value; the two-argument constructor
            // sets Units to false whatever the old entry had.
            cbToChange.Items.Insert(nItem, new ComboboxEntry(strID, cElemFrom.Value));
            cbToChange.SelectedIndex = nOldIndex;
        }

        /// <summary>
        /// Returns the ID of the entry (e.g. "32|TCP/IP address") whose value equals strItem, or null if none matches
        /// </summary>
        /// <param name="arrEntries"></param>
        /// <returns></returns>
        public static string GetIDFromEntry(string[] arrEntries, string strItem)
        {
            // The first entry whose value matches wins; an entry with no pipe matches by its whole
            // text and yields an empty ID, not null.
            foreach (string strEntry in arrEntries)
            {
                string strID;
                string strValue;
                DivideItem(strEntry, out strID, out strValue);
                if (strValue == strItem)
                {
                    return strID;
                }
            }
            return null;
        }
    }
}
