/*
 * Keeps an ordered, growable list of HWInfoNode records, each a set of string settings keyed by
 * ID, and lets callers append nodes and read them back by position or by ID. Nothing is ever
 * removed or reordered.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenvoDor
{
    public class HardwareInfo
    {
        private readonly List<HWInfoNode> m_listHWInfoNodes;
        public HardwareInfo()
        {
            m_listHWInfoNodes = new List<HWInfoNode>();
        }        
        public void AddHWInfoNode(HWInfoNode hwInfoNode)
        {
            m_listHWInfoNodes.Add(hwInfoNode);
        }
        public int GetHWInfoNodeCount()
        {
            return m_listHWInfoNodes.Count;
        }
        public HWInfoNode GetHWInfoNodeAt(int nIndex)
        {
            // Throws ArgumentOutOfRangeException for an index below zero or at or above
            // GetHWInfoNodeCount.
            return m_listHWInfoNodes[nIndex];
        }
        public HWInfoNode GetHWInfoNodeAt(string strID)
        {
            // Linear scan with an exact, case-sensitive match; the first added node wins on
            // duplicate IDs, and null comes back when none match.
            var query = from hwInfoNode in m_listHWInfoNodes
                        where hwInfoNode.ID == strID
                        select hwInfoNode;
            return query.FirstOrDefault<HWInfoNode>();
        }
    }

    public class HWInfoNode
    {
        public string ID { get; set; }
        public string Mode { get; set; }
        public string ModuleIndex { get; set; }
        public string ModuleArray { get; set; }
        public string SlaveRegisterMask { get; set; }
        public string SlaveModuleOffset { get; set; }
        public string ModuleArrayFileName { get; set; }
        public string InitRegister { get; set; }
        public string InitCommand { get; set; }
        public string ModuleNumber { get; set; }
        public string InitBusy { get; set; }
        public string InitReady { get; set; }
    }
}
