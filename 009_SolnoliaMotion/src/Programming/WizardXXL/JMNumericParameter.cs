/*
 * Numeric parameter bound to a register number. The register attribute is parsed with -1 as the
 * default. When a register object is given, its RegNo must equal that number, or construction
 * fails with ArgumentException.
 */
using System;
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class JMNumericParameter : NumericParameter
    {
        private readonly JMRegister _register;
        private readonly int _regNo;

        public JMNumericParameter(XmlNode node, JMRegister register)
            : base(node, "Parameter")
        {
            _register = register;
            _regNo = int.Parse(XmlUtilities.GetAttribute(node, "register", "-1"));
            if(register != null && _regNo != _register.RegNo)
                throw new ArgumentException("Invalid Register");
        }

        public int Register { get { return _regNo; } }
    }
}
