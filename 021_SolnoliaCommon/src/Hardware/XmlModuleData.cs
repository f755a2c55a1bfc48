/*
 * Wraps a module element as hardware data by handing its name and file path to the XmlHardwareData
 * base constructor.
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    public class XmlModuleData: XmlHardwareData
    {
        public XmlModuleData(XmlElement moduleNode, string name, string filepath) : base(name, filepath)
        {
            string id = moduleNode.GetValue<string>("ID", null);
        }
    }
}
