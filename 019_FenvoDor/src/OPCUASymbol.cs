/*
 * Describes one symbol exposed through OPC UA (its names, data type, address, access value,
 * publish flag and read-only flag) and serialises it as XML children of an element the caller
 * opens. LoadFromXml matches elements by name and hands unrecognised ones to the
 * UnknownNodesHandler, which SaveToXml asks to write them back. StxName is copied by the copy
 * constructor but is neither saved nor loaded.
 */
using System;
using System.Xml;

namespace FenvoDor
{
    public class OPCUASymbol
    {
        public string SymbolName { get; set; }
        public string StxName { get; set; }
        public string DataType { get; set; }
        public bool Publish { get; set; }
        public bool ReadOnly { get; set; }
        public int Address { get; set; }
        public int Access { get; set; }

        public OPCUASymbol()
        {

        }

        /// <summary>
        /// Copies all seven properties, including StxName, which the XML methods do not carry.
        /// </summary>
        public OPCUASymbol(OPCUASymbol sourceSymbol)
        {
            SymbolName = sourceSymbol.SymbolName;
            StxName = sourceSymbol.StxName;
            DataType = sourceSymbol.DataType;
            Publish = sourceSymbol.Publish;
            ReadOnly = sourceSymbol.ReadOnly;
            Address = sourceSymbol.Address;
            Access = sourceSymbol.Access;
        }

        /// <summary>
        /// SymbolName is stored under the element name "Name", which LoadFromXml maps back to
        /// SymbolName.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("Name");
            xmlTextWriter.WriteValue(SymbolName);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("DataType");
            xmlTextWriter.WriteValue(DataType);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Address");
            xmlTextWriter.WriteValue(Address);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Access");
            xmlTextWriter.WriteValue(Access);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Publish");
            xmlTextWriter.WriteValue(Publish);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("ReadOnly");
            xmlTextWriter.WriteValue(ReadOnly);
            xmlTextWriter.WriteEndElement();

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            // Element order does not matter, and a later duplicate overwrites an earlier one.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Name":
                        {
                            SymbolName = node.InnerText;
                            break;
                        }
                    case "DataType":
                        {
                            DataType = node.InnerText;
                            break;
                        }
                    case "Address":
                        {
                            // Unlike the flag cases, Convert.ToInt32 throws on text such as "12a",
                            // on an empty element and on values beyond the int range, which ends
                            // the load with an exception.
                            Address = Convert.ToInt32(node.InnerText);
                            break;
                        }
                    case "Access":
                        {
                            Access = Convert.ToInt32(node.InnerText);
                            break;
                        }
                    case "Publish":
                        // Text that does not parse keeps the current flag. bool.TryParse accepts
                        // "True" or "false" in any case, but not "1".
                        if (Boolean.TryParse(node.InnerText, out var publish))
                            Publish = publish;
                        break;

                    case "ReadOnly":
                        if (Boolean.TryParse(node.InnerText, out var readOnly))
                            ReadOnly = readOnly;
                        break;
                    default:
                        // Unrecognised elements go to the handler so that SaveToXml can write them
                        // back.
                        unknownNodesHandler.AddNode(this, node);
                        break;
                }
            }
        }
    }
}
