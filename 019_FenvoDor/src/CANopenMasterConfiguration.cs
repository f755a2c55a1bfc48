/*
 * Holds the settings of a CANopen master and reads and writes them as XML child elements.
 * LoadFromXml reads the four known values, then passes every other child node to the
 * UnknownNodesHandler under this instance. SaveToXml writes the same four elements and then asks
 * that handler to append the nodes it stored for this instance, so unrecognised content survives a
 * load and save. HasValues is neither read from nor written to XML.
 */
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    [System.Serializable]
    public class CANopenMasterConfiguration : ICANopenMasterConfiguration
    {
        #region constructors

        /// <summary>
        /// Defaults are CAN number 1, node ID 127, rate 1000 and NMT mode, with HasValues false.
        /// </summary>
        public CANopenMasterConfiguration()
        {
            CANNumber = 1;
            NodeID = 127;
            TransmissionRate = 1000;
            OperatingMode = CANBusOperatingMode.NMT;
            HasValues = false;
        }

        /// <summary>
        /// Copies all five properties one by one; source must not be null.
        /// </summary>
        public CANopenMasterConfiguration(CANopenMasterConfiguration source)
        {
            CANNumber = source.CANNumber;
            NodeID = source.NodeID;
            TransmissionRate = source.TransmissionRate;
            OperatingMode = source.OperatingMode;
            HasValues = source.HasValues;
        }
        
        #endregion
	    
        #region properties
        
        public int CANNumber { get; set; }

        public int NodeID { get; set; }

        public int TransmissionRate { get; set; }

        public CANBusOperatingMode OperatingMode { get; set; }

        public bool HasValues { get; set; }
        
        #endregion
        
        #region functions

        public void LoadFromXml(XmlNode xmlNode, 
            UnknownNodesHandler unknownNodesHandler)
        {
            // The fallback passed here is 0, not the constructor's 1, 127 and 1000, so a load can
            // leave different values than a fresh instance.
            CANNumber = XmlUtilities.GetValue<int>(xmlNode, nameof(CANNumber), 0);
            NodeID = XmlUtilities.GetValue<int>(xmlNode, nameof(NodeID), 0);
            TransmissionRate = XmlUtilities.GetValue<int>(xmlNode, nameof(TransmissionRate), 0);
            OperatingMode = XmlUtilities.GetValue<CANBusOperatingMode>(xmlNode, nameof(OperatingMode),
                CANBusOperatingMode.NMT);
            // A second pass over the children sends only the names not handled above to the
            // handler, keyed by this object so SaveToXml can find them again.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case nameof(CANNumber):
                    case nameof(NodeID):
                    case nameof(TransmissionRate):
                    case nameof(OperatingMode):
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
            xmlTextWriter.WriteStartElement(nameof(CANNumber));
            xmlTextWriter.WriteValue(CANNumber);
            xmlTextWriter.WriteEndElement();
            
            xmlTextWriter.WriteStartElement(nameof(NodeID));
            xmlTextWriter.WriteValue(NodeID);
            xmlTextWriter.WriteEndElement();
            
            xmlTextWriter.WriteStartElement(nameof(TransmissionRate));
            xmlTextWriter.WriteValue(TransmissionRate);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement(nameof(OperatingMode));
            // Writes the enum member's name; a value that is not a defined member gives null from
            // GetName and is written as an empty string.
            xmlTextWriter.WriteValue(System.Enum.GetName(typeof(CANBusOperatingMode), OperatingMode)??string.Empty);
            xmlTextWriter.WriteEndElement();

            // Runs after the known elements, so stored unknown nodes are written after them in the
            // output.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #endregion
    }
}
