/*
 * Holds a flat list of process data entries and answers lookups on their Node, Device, PDO and
 * Entry strings, all compared ordinally and ignoring case. The Find methods return the first
 * matching entry, or its Device, and null when nothing matches. The Get methods gather distinct
 * Device, PDO or Entry names into a new set, each one filtering on one key more than the one
 * before: node, then node and device, then node, device and PDO.
 */
using System.Collections.Generic;
using System.Linq;
using System;


namespace Solnolia.Controls.Intellisense.Model
{
    public class PdoEntryList
    {
        #region Properties

        public List<PdoEntryEniEngine> PdoList { get; set; } = new List<PdoEntryEniEngine>();
        #endregion

        /// <summary>
        /// Needs all four keys to match. string.Compare treats two nulls as equal, so a null key
        /// matches entries whose field is null.
        /// </summary>
        public PdoEntryEniEngine FindEntry(string strNode, string strDevice, string strPdo, string strEntry)
        {
            return PdoList.FirstOrDefault(entry => string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.Device, strDevice, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.PDO, strPdo, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.Entry, strEntry, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Ignores Device when matching and returns the Device of the first entry matching node,
        /// PDO and entry. When several devices share these, the list order decides.
        /// </summary>
        public string FindDefaultModuleEntry(string strNode, string strPdo, string strEntry)
        {
            return PdoList.FirstOrDefault(entry => string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.PDO, strPdo, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.Entry, strEntry, StringComparison.OrdinalIgnoreCase) == 0)?.Device;
        }

        public string FindDevicePdo(string strNode, string strPdo)
        {
            return PdoList.FirstOrDefault(entry => string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(entry.PDO, strPdo, StringComparison.OrdinalIgnoreCase) == 0)?.Device;
        }

        /// <summary>
        /// Entries with a null or empty Device are skipped. The set uses the default case-sensitive
        /// comparer, so names differing only in case are both kept.
        /// </summary>
        public HashSet<string> GetDeviceDefaultModules(string strNode)
        {
            var items = new HashSet<string>();
            foreach (var entry in PdoList)
            {
                if (string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0 && !string.IsNullOrEmpty(entry.Device))
                {
                    items.Add(entry.Device);
                }
            }

            return items;
        }

        public HashSet<string> GetPdosForDefaultModule(string strNode, string strDevice)
        {
            var items = new HashSet<string>();
            foreach (var entry in PdoList)
            {
                if (string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(entry.Device, strDevice, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    items.Add(entry.PDO);
                }
            }

            return items;
        }

        public HashSet<string> GetEntriesForDefaultModule(string strNode, string strDevice, string strPdo)
        {
            var items = new HashSet<string>();
            foreach (var entry in PdoList)
            {
                // Single quotes are trimmed from both ends of strPdo first, so "'Inputs'" matches
                // a PDO named Inputs.
                if (string.Compare(entry.Node, strNode, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(entry.Device, strDevice, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(entry.PDO, strPdo.Trim('\''), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    items.Add(entry.Entry);
                }
            }

            return items;
        }
    }

    /// <summary>
    /// Plain data record for one entry; PdoEntryList reads only Node, Device, PDO and Entry.
    /// </summary>
    public class PdoEntryEniEngine
    {
        #region Properties

        public string Protocol { get; set; }
        public string IOType { get; set; }
        public string Node { get; set; }
        public string Device { get; set; }
        public string PDO { get; set; }
        public string Entry { get; set; }
        public int DeviceID { get; set; }
        public string DataType { get; set; }
        public int ObjIndex { get; set; }
        public int SubIndex { get; set; }
        #endregion
    }
}
