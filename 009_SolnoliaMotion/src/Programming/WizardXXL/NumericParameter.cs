/*
 * Parameter limited to type INT or FLOAT that also carries a unit. The unit is read from the unit
 * attribute and resolved through UnitType.GetUnitType, with UnitType.NONE's name as the default.
 * NotSpecifiedValue is "*".
 */
using System;
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class NumericParameter : Parameter
    {
        private readonly UnitType unitType;

        public NumericParameter(XmlNode xmlNode, string xmlTag)
            : base(xmlNode, xmlTag)
        {
            if (!(DataType.Equals("INT") || DataType.Equals("FLOAT")))
                throw new ArgumentException("NumericParameter must be of type INT or FLOAT");

            string unit = XmlUtilities.GetAttribute(xmlNode, "unit", UnitType.NONE.Name);
            unitType = UnitType.GetUnitType(unit);
        }

        public override string NotSpecifiedValue { get { return "*"; } }
        public UnitType UnitType { get { return unitType; } }
    }
}
