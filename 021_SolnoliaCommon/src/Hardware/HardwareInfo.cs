/*
 * Collects the Node children of a hardware info element into HWInfoNode objects and lets callers
 * reach them by position or by ID.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class HardwareInfo
    {
        readonly List<HWInfoNode> _listHWInfoNodes;

        /// <summary>
        /// A null element gives an empty list, so GetHWInfoNodeCount returns 0. The list is filled
        /// once here and is not changed afterward.
        /// </summary>
        internal HardwareInfo(XmlNode xmlHardwareInfo)
        {
            _listHWInfoNodes = new List<HWInfoNode>();

            if (xmlHardwareInfo != null)
            {
                // Nodes are added in document order, and GetHWInfoNodeAt(int) indexes them in that
                // order.
                foreach (XmlNode xmlNode in xmlHardwareInfo.SelectNodes("Node")?.OfType<XmlNode>() ?? throw new InvalidOperationException())
                {
                    HWInfoNode hwInfoNode = new HWInfoNode(xmlNode);

                    _listHWInfoNodes.Add(hwInfoNode);
                }
            }
        }

        public int GetHWInfoNodeCount() => _listHWInfoNodes.Count;

        public HWInfoNode GetHWInfoNodeAt(int nIndex) => _listHWInfoNodes[nIndex];

        /// <summary>
        /// Returns the first node whose ID matches, or null when none does. A later node with a
        /// duplicate ID cannot be reached by ID.
        /// </summary>
        public HWInfoNode GetHWInfoNodeAt(string strID) => _listHWInfoNodes.FirstOrDefault(hwInfoNode => hwInfoNode.ID == strID);
    }
}
