/*
 * Wizard command read from a WizardCommand element, where each Parameter child becomes a parameter
 * object. Parameters are resolved against a shared map of register definitions keyed by register
 * number text. CreateParameter chooses the parameter class from the register attribute and the
 * type. For a plain register, it first merges the register's XML definition with the parameter's
 * XML, so values on the parameter override the register's defaults. The merge builds a new,
 * detached element and leaves both input nodes unchanged.
 */
using System.Collections.Generic;
using System.Xml;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class JMCommand : AbstractCommand
    {
        private readonly Dictionary<string, JMRegister> _registerMap;
        private readonly List<IParameter> _parameterList;

        public JMCommand(XmlNode xmlNode, Dictionary<string, JMRegister> registerMap)
            : base(xmlNode, "WizardCommand")
        {
            _registerMap = registerMap;
            _parameterList = new List<IParameter>();

            XmlNodeList paramNodes = xmlNode.SelectNodes("./Parameter");

            foreach (XmlNode paramNode in paramNodes)
            {
                Parameter parameter = CreateParameter(paramNode);
                _parameterList.Add(parameter);
            }
        }

        private Parameter CreateParameter(XmlNode paramNode)
        {
            // A missing register attribute gives -1, so it takes the same paths as an explicit -1.
            int register = XmlUtilities.GetIntAttribute(paramNode, "register", -1);
            string uiType = XmlUtilities.GetAttribute(paramNode, "type", "INT");

            // Register -2 yields a parameter that receives the whole register map instead of a
            // single register.
            if(register == -2)
            {
                return new JMRegisterEnumParameter(paramNode, _registerMap);
            }
            // -1 with ENUM type yields a multi-register enum; -1 with any other type continues
            // below with a null register.
            if(register == -1 && uiType.Equals("ENUM"))
            {
                return new JMMultiRegisterEnumParameter(paramNode, _registerMap);
            }
            string regKey = register.ToString();
            // An unknown number gives a null register, so the node is used as is and the
            // constructors below receive null.
            JMRegister jmRegister = _registerMap.ContainsKey(regKey) ? _registerMap[regKey] : null;
            paramNode = PatchXmlNode(paramNode, jmRegister);
            // The type is read again because the register definition can supply it when the
            // parameter leaves it out; the parameter's own type attribute still takes precedence.
            uiType = XmlUtilities.GetAttribute(paramNode, "type", "INT");
            if (uiType.Equals("ENUM"))
            {
                return new JMEnumParameter(paramNode, jmRegister);
            }
            return new JMNumericParameter(paramNode, jmRegister); 
        }

        public override IEnumerable<IParameter> GetParameters()
        {
            return _parameterList.AsReadOnly();
        }

        private XmlNode PatchXmlNode(XmlNode master, JMRegister register)
        {
            if (register != null)
                return PatchXmlNode(master, register.XmlNode);
            return master;
        }

        internal static XmlNode PatchXmlNode(XmlNode master, XmlNode slave)
        {
            var doc = new XmlDocument();
            // The element name is taken from master, so the merged node keeps the tag that the
            // parameter constructors check.
            XmlNode mergedNode = doc.CreateNode(XmlNodeType.Element, master.Name, "");
            mergedNode.InnerXml = slave.InnerXml;
            slave.CloneNode(true);
            // Slave attributes go first and master attributes second, and SetNamedItem replaces
            // same-named attributes. For example, type="INT" on the register and type="ENUM" on
            // the parameter yields ENUM.
            PatchXmlAttributes(slave, mergedNode);
            PatchXmlAttributes(master, mergedNode);

            for (int i = 0; i < master.ChildNodes.Count; i++)
            {
                XmlNode masterChild = master.ChildNodes[i];
                if (masterChild.NodeType.Equals(XmlNodeType.Comment))
                    continue;

                // Matches by name against the merged children and takes the first hit only;
                // comment nodes were skipped just above.
                XmlNode mergedChild = mergedNode.SelectSingleNode(masterChild.Name);

                if (mergedChild == null)
                {
                    // Carefully copy...
                    XmlNode newNode = doc.CreateNode(XmlNodeType.Element, masterChild.Name, "");
                    newNode.InnerXml = masterChild.InnerXml;
                    PatchXmlAttributes(masterChild, newNode);
                    mergedNode.AppendChild(newNode);
                }
                else
                {
                    // Remember old inner XML...
                    XmlNode slaveChild = mergedChild.CloneNode(true);

                    // Setting InnerXml replaces only the child's content. Attributes are then
                    // applied from the saved slave copy and then from master, so master values
                    // win.
                    mergedChild.InnerXml = masterChild.InnerXml;

                    PatchXmlAttributes(slaveChild, mergedChild);
                    PatchXmlAttributes(masterChild, mergedChild);
                }
            }

            return mergedNode;
        }

        private static void PatchXmlAttributes(XmlNode sourceNode, XmlNode targetNode)
        {
            for (int i = 0; i < sourceNode.Attributes.Count; i++)
            {
                XmlNode anAttribute = sourceNode.Attributes.Item(i);
                targetNode.Attributes.SetNamedItem(anAttribute.Clone());
            }
        }
    }
}
