/*
 * Holds the PDO records read from the project's CSV file and returns the first record that matches
 * a node and device, plus either PDO and entry names or an object index and subindex.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT {
    public class PdoEntryEniEngine {
        public string Protocol { get; set; }
        public string IOType { get; set; }
        public string Node { get; set; }
        public string Device { get; set; }
        public string PDO { get; set; }
        public string Entry { get; set; }
        public int BusID { get; set; }
        public int DeviceID { get; set; }
        public int BitLen { get; set; }
        public int BitOffset { get; set; }
        public string DataType { get; set; }
        public int ObjIndex { get; set; }
        public int SubIndex { get; set; }
    }

    public class PdoEntryList {

        /// <summary>
        /// Comparisons are exact and case-sensitive; null is returned when nothing matches.
        /// </summary>
        public PdoEntryEniEngine FindEntry(string strNode, string strDevice, string strPdo, string strEntry) {
            return PdoList.FirstOrDefault(entry => entry.Node == strNode && entry.Device == strDevice && entry.PDO == strPdo && entry.Entry == strEntry);
        }
        public PdoEntryEniEngine FindEntry(string strNode, string strDevice, uint objIndex, uint subIndex) {
            // The int fields and uint arguments are compared as long values, so a negative
            // ObjIndex or SubIndex never matches.
            return PdoList.FirstOrDefault(entry => entry.Node == strNode && entry.Device == strDevice && entry.ObjIndex == objIndex && entry.SubIndex == subIndex);
        }
        public List<PdoEntryEniEngine> PdoList { get; set; } = new List<PdoEntryEniEngine>();
    }
}
