/*
 * Base for a command parameter read from an XML element. The constructor checks the tag, then
 * reads the id, the localized name, description and group, the label number, the data type, the
 * required and visible flags, an optional UIControl element and every attribute. Equality and
 * hashing both go through UniqueID, which by default is the id as text, so a subclass that
 * overrides UniqueID changes what counts as equal.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public abstract class Parameter : IParameter
    {
        private readonly int id;
        private readonly string name;
        private readonly int labelNo;
        private readonly string description;
        private readonly string group;
        private readonly string dataType;
        private readonly bool required;
        private readonly bool visible;
        private readonly Dictionary<string, string> attributes;

        private readonly string controlClass;
        private readonly XPathNavigator controlXml;

        public Parameter(XmlNode xmlNode, string xmlTag)
        {
            XmlUtilities.CheckNodeName(xmlNode, xmlTag);

            // A missing id gives -1, so same-class parameters without an id all have UniqueID "-1"
            // and compare equal.
            id = XmlUtilities.GetIntAttribute(xmlNode, "id", -1);
            name = XmlUtilities.GetLocalizedValue(xmlNode, "./Name", "<P-Name>");
            labelNo = XmlUtilities.GetIntValue(xmlNode, "./Name/@label", -1);
            // Falls back to the raw name read above, not to the label looked up by Name.
            description = XmlUtilities.GetLocalizedValue(xmlNode, "./Description", name);
            group = XmlUtilities.GetLocalizedValue(xmlNode, "./Group", "General");
            // Defaults to INT, so an element without a type passes NumericParameter's check and
            // fails EnumParameter's check.
            dataType = XmlUtilities.GetAttribute(xmlNode, "type", "INT");
            required = XmlUtilities.GetBoolAttribute(xmlNode, "required", false);
            visible = XmlUtilities.GetBoolAttribute(xmlNode, "visible", true);

            XmlNode uiControl = xmlNode.SelectSingleNode("./UIControl");
            // Without a UIControl element, both UIControlClass and UIControlXmlNode stay null.
            if (uiControl != null)
            {
                controlClass = XmlUtilities.GetAttribute(uiControl, "class", "");
                controlXml = uiControl.CreateNavigator();
            }

            attributes = new Dictionary<string, string>();

            foreach (XmlAttribute attribute in xmlNode.Attributes)
                attributes.Add(attribute.Name, attribute.Value);
        }

        #region IParameter Members

        public virtual int ID { get { return id; } }
        public virtual string UniqueID { get { return id.ToString();  } }

        public string GetAttribute(string name)
        {
            return GetAttribute(name, null);
        }

        public string GetAttribute(string name, string defaultValue)
        {
            if (attributes.ContainsKey(name))
                return attributes[name];
            return defaultValue;
        }

        public string Name { get { return XmlUtilities.GetLabel(LabelNo.ToString(), name); } }
        public int LabelNo { get { return labelNo; } }
        public string Description { get { return description; } }
        public string Group { get { return group; } }
        public string DataType { get { return dataType; } }
        public bool IsRequired { get { return required; } }
        /// <summary>
        /// Subclasses override this: NumericParameter returns "*" and EnumParameter returns "* (no
        /// change)".
        /// </summary>
        public virtual string NotSpecifiedValue { get { return ""; } }
        public bool Visible { get { return visible; } }

        public string UIControlClass { get { return controlClass; } }
        public XPathNavigator UIControlXmlNode { get { return controlXml; } }

        public override bool Equals(object obj)
        {
            // Exact runtime types are compared, so a JMNumericParameter never equals a
            // NumericParameter, even with the same id.
            if(obj == null || GetType() != obj.GetType())
                return false;

            var that = (Parameter) obj;
            // For example, two parameters of the same class with id 3 both have UniqueID "3" and
            // are equal whatever their names.
            return this.UniqueID.Equals(that.UniqueID);
        }

        public override int GetHashCode()
        {
            return UniqueID.GetHashCode();
        }
        #endregion
    }
}
