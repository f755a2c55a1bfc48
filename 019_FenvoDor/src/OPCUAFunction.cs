/*
 * Holds one OPC UA function entry (name, parameters, return value and publish flag) and moves it
 * to and from XML. SaveToXml writes four child elements into an element the caller has opened. It
 * then asks the UnknownNodesHandler to append any elements that LoadFromXml handed to it for this
 * object, so unrecognised content survives a load and save round trip. The copy constructor
 * duplicates the four fields.
 */
using System;
using System.Xml;

namespace FenvoDor
{
    public class OPCUAFunction
    {
        public String Name { get; set; }
        public String Parameters { get; set; }
        public String ReturnValue { get; set; }
        public Boolean Publish { get; set; }

        public OPCUAFunction()
        {

        }

        /// <summary>
        /// Copies field by field; strings are immutable, so sharing them with the source is
        /// harmless.
        /// </summary>
        public OPCUAFunction(OPCUAFunction sourceFunction)
        {
            Name = sourceFunction.Name;
            Parameters = sourceFunction.Parameters;
            ReturnValue = sourceFunction.ReturnValue;
            Publish = sourceFunction.Publish;
        }

        /// <summary>
        /// The caller writes and closes the enclosing element; this method writes only the
        /// children.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("Name");
            xmlTextWriter.WriteValue(Name);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Parameters");
            xmlTextWriter.WriteValue(Parameters);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("ReturnValue");
            xmlTextWriter.WriteValue(ReturnValue);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Publish");
            xmlTextWriter.WriteValue(Publish);
            xmlTextWriter.WriteEndElement();

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            // Elements may come in any order, and a repeated element overwrites the earlier value.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Name":
                        {
                            Name = node.InnerText;
                            break;
                        }
                    case "Parameters":
                        {
                            Parameters = node.InnerText;
                            break;
                        }
                    case "ReturnValue":
                        {
                            ReturnValue = node.InnerText;
                            break;
                        }
                    case "Publish":
                        // Text that does not parse, such as "yes", leaves Publish at its current
                        // value instead of throwing.
                        if (Boolean.TryParse(node.InnerText, out var publish))
                            Publish = publish;
                        break;

                    default:
                        // Unrecognised elements are kept by the handler so that SaveToXml can
                        // write them back.
                        unknownNodesHandler.AddNode(this, node);
                        break;
                }
            }
        }
    }
}
