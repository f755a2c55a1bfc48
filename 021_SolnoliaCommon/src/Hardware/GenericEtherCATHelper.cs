/*
 * Reads a Name child, preferring the one with LcId 1033, then the one with LcId 1031, then any
 * Name element, and returns an empty string if none has text.
 */
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class GenericEtherCATHelper
    {
        public static string ReadNameTag(XmlNode xmlNode)
        {
            var name = XmlUtilities.GetValue(xmlNode, "Name[@LcId=\"1033\"]", string.Empty);
            if (string.IsNullOrEmpty(name))
            {
                name = XmlUtilities.GetValue(xmlNode, "Name[@LcId=\"1031\"]", string.Empty);
            }

            if (string.IsNullOrEmpty(name))
            {
                name = XmlUtilities.GetValue(xmlNode, "Name", string.Empty);
            }

            return name;
        }
    }
}
