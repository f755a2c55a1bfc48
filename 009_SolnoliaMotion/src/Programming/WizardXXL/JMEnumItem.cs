/*
 * EnumItem built from an Option element whose type, command and register attributes can be set
 * afterwards through the protected SetAttribute, or removed by passing null; GetAttribute then
 * returns the new values.
 */
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL
{
    internal class JMEnumItem : EnumItem
    {
        public JMEnumItem(XmlNode xmlNode) : base(xmlNode){}

        public void SetDataType(string datatype)
        {
            SetAttribute("type", datatype);
        }

        public void SetCommand(string command)
        {
            SetAttribute("command", command);
        }

        public void SetRegister(string register)
        {
            SetAttribute("register", register);
        }
    }
}
