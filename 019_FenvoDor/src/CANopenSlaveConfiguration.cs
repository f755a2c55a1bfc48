/*
 * Holds the identity and start settings of a CANopen slave and reads and writes them as XML child
 * elements. LoadFromXml reads vendor ID, product code, revision, node ID and autostart, then hands
 * every other child node to the UnknownNodesHandler under this instance. SaveToXml writes those
 * five elements and then asks the same handler to append the stored unknown nodes, so foreign
 * content is kept across a load and save. CANNumber and HasCANopenConfig are not part of the XML.
 */
using System;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    [System.Serializable()]
    public class CANopenSlaveConfiguration : ICANopenSlaveConfiguration
    {
        #region constructors

        /// <summary>
        /// -1 in NodeID and CANNumber marks them as not yet assigned.
        /// </summary>
        public CANopenSlaveConfiguration()
        {
            NodeID = -1;
            CANNumber = -1;
            Autostart = false;
            HasCANopenConfig = false;
        }

        /// <summary>
        /// Copies identity, node ID, autostart and HasCANopenConfig; CANNumber keeps its type
        /// default of 0 here rather than the -1 of the parameterless constructor.
        /// </summary>
        public CANopenSlaveConfiguration(CANopenSlaveConfiguration source)
        {
            VendorID = source.VendorID;
            ProductCode = source.ProductCode;
            RevisionNo = source.RevisionNo;
            NodeID = source.NodeID;
            Autostart = source.Autostart;
            HasCANopenConfig = source.HasCANopenConfig;
        }

        #endregion

        #region properties

        public uint VendorID { get; set; }
        
        public uint ProductCode { get; set; }
        
        public uint RevisionNo { get; set; }
        
        public int NodeID { get; set; }
        
        public int CANNumber { get; set; }
        
        public bool Autostart { get; set; }
        
        public bool HasCANopenConfig { get; set; }
        
        #endregion

        #region functions

        public void LoadFromXml(XmlNode xmlNode,
            UnknownNodesHandler unknownNodesHandler)
        {
            VendorID = XmlUtilities.GetValue<uint>(xmlNode, nameof(VendorID), 0);
            ProductCode = XmlUtilities.GetValue<uint>(xmlNode, nameof(ProductCode), 0);
            RevisionNo = XmlUtilities.GetValue<uint>(xmlNode, nameof(RevisionNo), 0);
            // The fallback here is 0, not the constructor's -1, so a loaded node ID of 0 may mean
            // the element was absent.
            NodeID = XmlUtilities.GetValue<int>(xmlNode, nameof(NodeID), 0);
            Autostart = XmlUtilities.GetValue<bool>(xmlNode, nameof(Autostart), false);

            // Children whose names match the five elements read above are skipped; each other
            // child is stored by the handler against this instance.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case nameof(VendorID):
                    case nameof(ProductCode):
                    case nameof(RevisionNo):
                    case nameof(NodeID):
                    case nameof(Autostart):
                        // these settings are already handled
                        break;
                    default:
                        // handle all other nodes
                        unknownNodesHandler.AddNode(this, node);
                        break;
                }
            }
        }

        public void SaveToXml(XmlTextWriter xmlTextWriter,
            UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement(nameof(VendorID));
            // The three uint values are turned into text first, while NodeID and Autostart use the
            // typed WriteValue overloads, which write Autostart as true or false.
            xmlTextWriter.WriteValue(Convert.ToString(VendorID));
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement(nameof(ProductCode));
            xmlTextWriter.WriteValue(Convert.ToString(ProductCode));
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement(nameof(RevisionNo));
            xmlTextWriter.WriteValue(Convert.ToString(RevisionNo));
            xmlTextWriter.WriteEndElement();
            
            xmlTextWriter.WriteStartElement(nameof(NodeID));
            xmlTextWriter.WriteValue(NodeID);
            xmlTextWriter.WriteEndElement();
            
            xmlTextWriter.WriteStartElement(nameof(Autostart));
            xmlTextWriter.WriteValue(Autostart);
            xmlTextWriter.WriteEndElement();

            // Runs last, so stored unknown nodes follow the known elements.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter); 
        }

        #endregion
    }
}
