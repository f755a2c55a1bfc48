/*
 * Describes one node of a hardware data list. It is either built from an ID alone or read from an
 * XML element that supplies group, flags, slave number, register key, product IDs and exclusions.
 */
using JetBrains.Annotations;
using Solnolia.Common.DataTypes.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class Node
    {
        /// <summary>
        /// ProductID and Excludes stay null with this constructor, so IsProduct and IsExcluded both
        /// return false.
        /// </summary>
        internal Node(string id)
        {
            ID = id;
            IDEnd = null;
            MGID = null;
            Fixed = false;
            Controller = false;
            SlaveNr = Uninitialized;
            RegKey = null;
        }

        internal Node(XmlNode xmlDataNodesNode)
        {
            ID = xmlDataNodesNode.GetValue<string>("ID", null);
            IDEnd = xmlDataNodesNode.GetValue<string>("IDEnd", null);
            MGID = xmlDataNodesNode.GetValue<string>("GroupID", null);
            Fixed = xmlDataNodesNode.GetValue<bool>("@Fixed", false);
            Controller = xmlDataNodesNode.GetValue<bool>("@Controller", false);
            // Uninitialized (int.MinValue) is the fallback, so callers can tell a missing slave
            // number from 0.
            SlaveNr = xmlDataNodesNode.GetValue<int>("SlaveNr", Uninitialized);
            RegKey = xmlDataNodesNode.GetValue<string>("RegKey", null);
            ProductID = xmlDataNodesNode.GetValue<string>("ProductID", null);
            // Each Exclude child element adds one string, and the strings are copied into a list.
            Excludes = xmlDataNodesNode.GetValues<string>("Exclude").ToList();
        }

        public string ID { get; }
        public string IDEnd { get; }
        public string MGID { get; }
        public bool Fixed { get; }
        public bool Controller { get; }
        public int SlaveNr { get; }
        public string RegKey { get; }
        public string ProductID { get; }
        /// <summary>
        /// ProductID may list several IDs separated by semicolons. With "A;B", both "A" and "B"
        /// match; a null ProductID matches nothing.
        /// </summary>
        public bool IsProduct(string strProductID) => ProductID?.Split(';').Any(strProdID => strProdID == strProductID) == true;

        public List<string> Excludes { get; }
        /// <summary>
        /// The null check covers nodes built from an ID alone.
        /// </summary>
        public bool IsExcluded(string strID) => Excludes?.Contains(strID) == true;

        public const int Uninitialized = int.MinValue;
    }
}
