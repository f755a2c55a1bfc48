/*
 * Lets callers write node.GetValue<int>("Port") instead of XmlUtilities.GetValue<int>(node,
 * "Port"). Every method passes its receiver and arguments straight to the XmlUtilities method of
 * the same name and returns its result, so defaults, missing nodes, null handling and exceptions
 * are all those of XmlUtilities.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Solnolia.Common.DataTypes.Serialization
{
    /// <summary>
    /// The XmlUtilities readers and writers as extension methods of the nodes.
    /// </summary>
    public static class XmlExtensions
    {
        public static S GetValue<S>(this XmlNode node, string xpath)
        {
            return XmlUtilities.GetValue<S>(node, xpath);
        }

        /// <summary>
        /// S is inferred from defaultValue here, so node.GetValue("Port", 0) reads an int without
        /// naming the type.
        /// </summary>
        public static S GetValue<S>(this XmlNode node, string xpath, S defaultValue)
        {
            return XmlUtilities.GetValue(node, xpath, defaultValue);
        }

        public static IEnumerable<S> GetValues<S>(this XmlNode node, string xpath)
        {
            return XmlUtilities.GetValues<S>(node, xpath);
        }

        public static XmlElement AddElement(this XmlElement parent, string name, string value = null)
        {
            return XmlUtilities.AddElement(parent, name, value);
        }

        public static XmlComment AddComment(this XmlElement parent, string comment)
        {
            return XmlUtilities.AddComment(parent, comment);
        }

        public static void ValidateXml(this XmlDocument xmlDoc, string xsdFile, ValidationEventHandler handler)
        {
            XmlUtilities.ValidateXml(xmlDoc, xsdFile, handler);
        }

        public static XmlElement ToXmlElement(this XElement xElement)
        {
            return XmlUtilities.ToXmlElement(xElement);
        }
    }
}
