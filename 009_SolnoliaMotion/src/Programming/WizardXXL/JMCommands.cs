/*
 * Builds enum and register parameter models from register XML, the kind of Register and Bit markup
 * shown in the sample before JMRegister. JMRegister wraps one Register element, reads its command
 * number, turns its Bit children into RegisterBit objects and hands out deep copies of its node.
 * JMMultiRegisterEnumParameter turns each Register reference under a parameter into a synthetic
 * Parameter element and builds a JMEnumParameter from it. It then merges the resulting options,
 * stamped with data type, command and register number. JMRegisterEnumParameter instead reads
 * Option elements directly and fills in missing unit and type attributes from the register each
 * option names.
 */
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class JMEnumParameter : EnumParameter {

        /// <summary>
        /// Register this parameter was built against; it may be null, and then the register-number
        /// check in the constructor is skipped.
        /// </summary>
        private readonly JMRegister _register ;
        private readonly int _regNo ;

        public JMEnumParameter(XmlNode node , JMRegister register) : base(node , "Parameter")
        {
            _register = register;
            // A missing register attribute gives -1. With a register supplied, the attribute must
            // equal its RegNo: register="2400" against a register whose RegNo is 2401 throws
            // ArgumentException.
            _regNo = XmlUtilities.GetIntAttribute( node , "register" , -1 ) ;
            if ( register != null && _regNo != register.RegNo )
               throw new ArgumentException( string.Format( "Register check failed: {0} <> {1}" , _regNo , register.RegNo )) ;
        }

        public int Register {
            get { return _regNo ; }
        }

        /// <summary>
        /// Options built through this factory are JMEnumItem objects, which
        /// JMMultiRegisterEnumParameter relies on when it casts them to set command, register and
        /// data type.
        /// </summary>
        protected override IEnumItem CreateEnumItem(XmlNode optionNode)
        {
            return new JMEnumItem( optionNode );
        }
    }



    public class JMMultiRegisterEnumParameter : EnumParameter {

        private readonly List<int> _regList;

        public JMMultiRegisterEnumParameter(XmlNode xmlNode ,IDictionary<string, JMRegister> registerMap) : base(xmlNode , "Parameter")
        {
            _regList = new List<int>();
            // Discards whatever options the base constructor read; here the options come only from
            // the Register children.
            enumValues.Clear();

            XmlNodeList regNodeList = xmlNode.SelectNodes("./Register" );
            foreach ( XmlNode regNode in regNodeList )
            {
                // Both attributes default to -2 when absent. The id is looked up in registerMap as
                // its decimal string, so the map must be keyed by register number text such as
                // "2400".
                int regNo = XmlUtilities.GetIntAttribute( regNode , "id" , -2 ) ;
                int command = XmlUtilities.GetIntAttribute( regNode , "command" , -2 ) ;
                JMRegister register = registerMap[regNo.ToString()];

                //synthetisiere einen "Parameter" mit dem selben Inhalt wie "Register" ...
                XmlDocument xDoc = new XmlDocument();
                // Only the register attribute is set here. The rest of the content comes from
                // JMCommand.PatchXmlNode, which receives a deep copy through JMRegister.XmlNode
                // rather than the register's stored node.
                XmlNode node = xDoc.CreateNode( XmlNodeType.Element , "Parameter" , "" );
                XmlAttribute regAttr = xDoc.CreateAttribute( "register");
                regAttr.Value = regNo.ToString();
                node.Attributes.Append( regAttr);

                node = JMCommand.PatchXmlNode(node , register.XmlNode );

                JMEnumParameter param = new JMEnumParameter( node , register );
                foreach ( JMEnumItem enumValue in param.EnumValues )
                {
                    enumValue.SetDataType(register.DataType);
                    // Only a positive command tags the items. With command="1" and id="2400" each
                    // item gets command "1" and register "2400"; a missing attribute (-2) or 0
                    // leaves them with only the data type.
                    if ( command > 0)
                    {
                        enumValue.SetCommand(command.ToString() );
                        enumValue.SetRegister( regNo.ToString());
                    }
                }
                // Options from all Register children are appended in document order into one list.
                enumValues.AddRange( param.EnumValues );
            }
        }
    }

    public class JMRegisterEnumParameter : EnumParameter {

        public JMRegisterEnumParameter(XmlNode xmlNode , Dictionary<string, JMRegister> registerMap) : base(xmlNode , "Parameter")
        {
            //erwarte einen speziellen Parameter register="-2" - 

            int register = XmlUtilities.GetIntAttribute(xmlNode , "register"  , -1000 );
            // Only register="-2" is accepted. Any other value, including a missing attribute,
            // throws before any option is read.
            if (XmlUtilities.GetIntAttribute( xmlNode , "register" , -1) != -2 )
                                 throw new Exception("JMRegisterEnumParameter - expected register: -2 but was " + register );
            enumValues.Clear();

            XmlNodeList optionNodeList = xmlNode.SelectNodes("./Options/Option" );
            foreach ( XmlNode optionNode in optionNodeList )
            {
                string registerRef = XmlUtilities.GetAttribute( optionNode , "register" , null );
                // Options without a register attribute, or naming a key absent from registerMap,
                // are added as they are.
                if ( registerRef != null && registerMap.ContainsKey( registerRef ))
                {
                    //Ersetze leere Attribute "type" und "unit" mit den Werten der referenzierten Register

                    JMRegister reg = registerMap[registerRef ] ;
                    // Attributes already on the option win; only a missing unit or type is copied
                    // from the register, with a fallback when the register lacks it too. The
                    // option node is changed in place inside its owning document.
                    if ( optionNode.Attributes.GetNamedItem("unit" , "" ) == null )
                    {
                        XmlAttribute unitAttr = optionNode.OwnerDocument.CreateAttribute("unit");
                        unitAttr.Value = reg.GetAttribute( "unit", UnitType.NONE.ToString() );
                        optionNode.Attributes.SetNamedItem(unitAttr);
                    }
                    if ( optionNode.Attributes.GetNamedItem("type" , "" ) == null )
                    {
                        XmlAttribute unitAttr = optionNode.OwnerDocument.CreateAttribute("type");
                        unitAttr.Value = reg.GetAttribute( "type", "INT" );
                        optionNode.Attributes.SetNamedItem(unitAttr);
                    }
                }
                enumValues.Add( new EnumItem( optionNode ));
            }

        }
    }

    /// <summary>
    /// Holds one Bit element: its id and label attributes (each -1 when absent) plus the register
    /// number passed in by JMRegister.
    /// </summary>
    public class RegisterBit {

        private readonly int register;
        private readonly int bit;
        private readonly int labelNo;

        public RegisterBit( XmlNode xmlNode , int register)
        {
            XmlUtilities.CheckNodeName( xmlNode , "Bit");
            this.register = register;
            bit = XmlUtilities.GetIntAttribute( xmlNode , "id" , -1 );
            labelNo = XmlUtilities.GetIntAttribute( xmlNode , "label" , -1 );
        }

        public int Register{
            get { return register; }
        }
        public int Bit {
            get { return bit ; }
        }
        public int LabelNo {
            get { return labelNo ; }
        }
        
    }//class RegisterBit

    /*
    <Command id="1" name="Security" ui="Security"> 

    <Register id="2400"  command="1" name="SECURITY_COMMAND" ui="SECURITY COMMAND" dataType="INT" unit="NONE">
        <Bit id="0" label="300"/>
    </Register>
  </Command>
  */
    public class JMRegister : Parameter {

        private readonly XmlNode xmlNode ;
        private readonly int command ;
        private readonly List<RegisterBit> bitList;

        public JMRegister( XmlNode xmlNode ) : base( xmlNode , "Register" )
        {
            this.xmlNode = xmlNode ;

            // -1 when the Register element has no command attribute.
            command = XmlUtilities.GetIntAttribute( xmlNode  , "command" , -1 );
            bitList = new List<RegisterBit>() ;
            XmlNodeList bitNodeList = xmlNode.SelectNodes("./Bit");
            foreach ( XmlNode bitNode in bitNodeList )
            {
                // Each bit records this register's number, taken from UniqueID through RegNo.
                RegisterBit bit = new RegisterBit( bitNode , this.RegNo );
                bitList.Add(bit);
            }
        }

        internal XmlNode XmlNode {
            get {
                // Deep clone on every read, so callers such as JMMultiRegisterEnumParameter can
                // edit the returned node without touching this one.
                return xmlNode.CloneNode( true);
            }
        }

        public int Command {
            get { return command; }
        }

        public int RegNo {
            get {
				int regNo = -1;
				// UniqueID is parsed as an integer; when it is not one, TryParse sets regNo to 0
				// and that is returned.
				Int32.TryParse(UniqueID, out regNo);
				return regNo;
            }
        }

        public List<RegisterBit> GetBitList(){
            // A new list on each call, so callers cannot add or remove this register's bits.
            List<RegisterBit> bits = new List<RegisterBit>() ;
            bits.AddRange( bitList );
            return bits ;
        }
    }//class JMRegister
}//namespace Solnolia.Motion.Programming.WizardXXL
