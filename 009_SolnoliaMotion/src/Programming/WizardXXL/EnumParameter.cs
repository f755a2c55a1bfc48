/*
 * Parameter of type ENUM whose options come from the Option children of its Options element. The
 * constructor rejects any other type and builds one item per option through CreateEnumItem, which
 * subclasses override to produce other item types. EnumValues returns a new list on each call, so
 * callers cannot change the stored options.
 */
using System.Collections.Generic;
using System.Xml;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class EnumParameter : Parameter, IEnumParameter
    {
        protected readonly List<IEnumItem> enumValues;

        protected EnumParameter(XmlNode xmlNode, string xmlTag)
            : base(xmlNode, xmlTag)
        {
            // DataType comes from the base constructor and defaults to INT, so an element without
            // type="ENUM" throws here.
            if (!DataType.Equals("ENUM"))
                throw new System.ArgumentException("EnumParameter must be of type ENUM");

            enumValues = new List<IEnumItem>();
            XmlNodeList optionNodes = xmlNode.SelectNodes("./Options/Option");
            foreach (XmlNode optionNode in optionNodes)
                enumValues.Add(CreateEnumItem(optionNode));
        }

        protected virtual IEnumItem CreateEnumItem(XmlNode optionNode)
        {
            return new EnumItem(optionNode);
        }

        public override string NotSpecifiedValue { get { return "* (no change)"; } }
        public virtual List<IEnumItem> EnumValues
        {
            get { return new List<IEnumItem>(enumValues); }
        }
    }
}
