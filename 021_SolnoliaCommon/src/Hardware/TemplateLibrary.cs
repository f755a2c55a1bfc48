/*
 * Reads a library entry's name and its Required and Optional flags from an XML node, passing an
 * empty name and false as the defaults to XmlUtilities.GetValue; the @ paths name attributes.
 */
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class TemplateLibrary
    {
        #region Properties
        public string Name { get; private set; }
        public bool Required { get; private set; }
        public bool Optional { get; private set; }
        #endregion

        #region Methods
        public void LoadFromXml(XmlNode xmlNode)
        {
            Name = XmlUtilities.GetValue(xmlNode, "Name", string.Empty);
            Required = XmlUtilities.GetValue(xmlNode, "@Required", false);
            Optional = XmlUtilities.GetValue(xmlNode, "@Optional", false);
        }
        #endregion
    }
}
