/*
 * Holds one product entry read from the templates XML. LoadFromXml fills each property from the
 * value of the same name and passes an empty string as the default. ProjectTemplates and SubType
 * later find products by ID and ControllerID.
 */
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class Product
    {
        public string ID { get; private set; }

        public string Name { get; private set; }

        public string Icon { get; private set; }

        public string ControllerID { get; private set; }

        public string Sector { get; private set; }

        public string Kind { get; private set; }

        public void LoadFromXml(XmlNode xmlNode)
        {
            ID = xmlNode.GetValue("ID", string.Empty);
            Name = xmlNode.GetValue("Name", string.Empty);
            Icon = xmlNode.GetValue("Icon", string.Empty);
            ControllerID = xmlNode.GetValue("ControllerID", string.Empty);
            Sector = xmlNode.GetValue("Sector", string.Empty);
            Kind = xmlNode.GetValue("Kind", string.Empty);
        }
    }
}
