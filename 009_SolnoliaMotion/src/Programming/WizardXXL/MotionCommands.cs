/*
 * Models motion commands whose functions are described in separate XML files, as in the sample
 * markup before MCCommand. MCCommand reads each Function child, loads the file it names and builds
 * an MCFunction from that file's root element. It also records which of the function's parameters
 * the command uses. MCFunction parses its class list and creates one enum or numeric parameter per
 * Parameter child. It passes its own id to each parameter, so every UniqueID combines function and
 * parameter numbers. MCCommand exposes the selected parameters of all functions together, while
 * API commands must come from the functions themselves.
 */
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL


	/*
	      <Command id="5" name="MotionCommand ROLLING_CAM" ui="MotionCommand ROLLING_CAM">
			Ist eine Liste aller (4) Motion-Funktionen mit ihren Parameter
			
		<Function id="52" file="Motioncommands/WC_52.xml" classes="AXIS"/>
		<Function id="53" file="Motioncommands/WC_53.xml" classes="AXIS"/>
		<Function id="54" file="Motioncommands/WC_54.xml" classes="AXIS"/>
		<Function id="35" file="Motioncommands/WC_35.xml" classes="AXIS">
			<Parameter id="35" type="INT" name="MC_ROLLING_CAM_ROD_LENGTH" ui="MC_ROLLING_CAM_ROD_LENGTH" dataType="INT" unit="CURRENT">
				<Default value="12"/>
			</Parameter>
		</Function>
		<Function id="55" file="Motioncommands/WC_52.xml" classes="AXIS"/>
		<Function id="56" file="Motioncommands/WC_56.xml" classes="AXIS"/>
	  </Command>

		Jede "Function" hat einen entsprechenden XML-File, der eine detailierte Beschreibung aller
		Parameter beinhaltet.

		<Command id="52" name="MotionCommand SERVO" ui="MotionCommand SERVO">
		  <Parameter id="52" type="INT" name="MC_INIT_SERCOS" ui="MC_INIT_SERCOS" dataType="INT" unit="CURRENT">
			<Option value="1" label="13" definition="MC_INIT_SERCOS_PPOS_REF"/>
			<Option value="2" label="14" definition="MC_INIT_SERCOS_NO_ABS_POS"/>
			<Option value="3" label="15" definition="MC_INIT_SERCOS_NO_DRVESTATUS"/>
			<Option value="4" label="16" definition="MC_INIT_SERCOS_INTERN_PPOS"/>
		  </Parameter>
		</Command>
	*/
	{



    public class MCCommand : AbstractCommand , IMCCommand , ICommand {

        private readonly List<MCFunction> mcFunctionList;
        private readonly Dictionary<MCFunction, IEnumerable<IParameter>> parameterMap;

        public MCCommand( XmlNode xmlNode ) : base( xmlNode , "MotionCommand")
        {
            // Created before ReadFunctions runs, because that method fills this map while reading.
            parameterMap = new Dictionary<MCFunction, IEnumerable<IParameter>>();
            mcFunctionList = ReadFunctions( xmlNode );
        }

        private List<MCFunction> ReadFunctions( XmlNode xmlNode )
        {
            List<MCFunction> functions = new List<MCFunction>();

            XmlNodeList functionNodeList = xmlNode.SelectNodes("./Function" );
            foreach ( XmlNode functionNode in functionNodeList )
            {
                string parameter = XmlUtilities.GetAttribute( functionNode , "parameter" , "" );
                // The path is passed to XmlDocument.Load as given, so a relative path resolves
                // against the current directory, and a file that cannot be read throws.
                string fileName = XmlUtilities.GetAttribute( functionNode , "file" , null );
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load( fileName );
                XmlNode node = xDoc.DocumentElement;
                MCFunction func = new MCFunction( node );
                functions.Add( func );
                // With no parameter attribute, the command uses every parameter of the function.
                if ( parameter.Length == 0) {
                    parameterMap.Add( func , func.GetParameters() );
                }else{
                    // A list such as "1,3" goes through int.Parse, so an empty entry like "1,,3"
                    // or a non-number throws FormatException.
                    string[] parameterIds = parameter.Split( new char[]{','} );
                    List<int> nums = new List<int>();
                    foreach ( string parameterId in parameterIds )
                        nums.Add( int.Parse( parameterId ));

                    //Liste der Parameter, die angegeben wurden - die optionalen werden ignoriert, aber 
                    // Pflichtparameter müssen durch eine Parameternummer referenziert werden!
                    List<IParameter> usedParameterList = new List<IParameter>();
                    // Example: the function has parameters with IDs 1, 2 and 3, and the command
                    // gives parameter="1,3". Then 1 and 3 are kept; 2 is dropped if optional, and
                    // if required the whole constructor throws. Listed IDs that match no parameter
                    // are ignored.
                    foreach ( IParameter functionParameter in func.GetParameters() ) {
                        int id = functionParameter.ID;
                        if (nums.Contains(id))
                        {
                            usedParameterList.Add( functionParameter );
                        }else if ( functionParameter.IsRequired )
                        {
                           throw new Exception("Parameter muss angegeben werden!") ;
                        }
                    }
                    parameterMap.Add( func ,usedParameterList ) ;
                }
            }
            return functions ;
        }

        /// <summary>
        /// A copy, so callers cannot change the command's function list.
        /// </summary>
        public List<MCFunction> MCFunctions {
            get{
                return new List<MCFunction>(mcFunctionList);
            }
        }

        /// <summary>
        /// True only if every function lists the class; a command with no functions returns true.
        /// </summary>
        public bool IsInClass(MC_Class mcClass)
        {
            foreach (MCFunction function in mcFunctionList)
            {
                if ( !function.IsInClass( mcClass) )
                    return false ;
            }
            return true ;
        }
		
        /// <summary>
        /// Concatenates the selected parameters of each function into one new list.
        /// </summary>
        public override IEnumerable<IParameter> GetParameters() {
            List<IParameter> parameterList = new List<IParameter>() ;
            foreach ( IEnumerable<IParameter> parameters in parameterMap.Values ){
                parameterList.AddRange( parameters );
            }
            return parameterList ;
        }

        /// <summary>
        /// Callers must ask each MCFunction from MCFunctions instead; this always throws.
        /// </summary>
        public override IEnumerable<string> GetApiCommands()
        {
            throw new Exception("not supported - use MCFuntion.GetApiCommands()");
        }
    }//class MCCommand

    public class MCFunction : AbstractCommand , IMCCommand , ICommand {

        private readonly int id ;
        private readonly List<MC_Class> mcClasses;
        private readonly List<IParameter> parameterList;


        public MCFunction(XmlNode xmlNode) : base(xmlNode , "Function" )
        {
            // id must be read before ReadParameters, since every parameter is built with it.
            id = XmlUtilities.GetIntAttribute( xmlNode , "id" , -1 ) ;
            mcClasses = ToMCClasses( XmlUtilities.GetAttribute( xmlNode , "classes" , "" ));

            parameterList = ReadParameters(xmlNode);
        }

        private List<IParameter> ReadParameters( XmlNode xmlNode )
        {
            List<IParameter> parameters = new List<IParameter>();
            XmlNodeList paramNodeList = xmlNode.SelectNodes("./Parameter");
            foreach (XmlNode paramNode in paramNodeList)
            {
                // Only type "ENUM", matched case-sensitively, yields an enum parameter. Any other
                // value, or a missing type, which defaults to "INT", yields a numeric one.
                string paramType = XmlUtilities.GetAttribute( paramNode , "type" , "INT" );
                if ( paramType.Equals( "ENUM" )){
                    parameters.Add( new MCEnumParameter( id , paramNode ) );
                } else {
                    parameters.Add( new MCNumericParameter( id , paramNode ) );
                }
            }
            return parameters ;
        }

        public override IEnumerable<IParameter> GetParameters()
        {
            // A read-only wrapper over the live list, not a copy.
            return parameterList.AsReadOnly() ;
        }

        public bool IsInClass(MC_Class mcClass)
        {
            return mcClasses.Contains( mcClass );
        }

        /// <summary>
        /// Splits a comma-separated list such as "AXIS" into MC_Class values and skips empty
        /// entries. A name Enum.Parse rejects, such as one in other casing, is written to Trace and
        /// dropped, so a bad name never stops construction.
        /// </summary>
        private static List<MC_Class> ToMCClasses( string classes ) {
            List<MC_Class> resultList = new List<MC_Class>() ;
            string[] classNames = classes.Split( new char[]{','} );
            foreach ( string val in classNames ){
                if ( val.Length > 0 ){
                    try {
                        MC_Class mcClass = (MC_Class) Enum.Parse(typeof(MC_Class ) , val );
                        resultList.Add( mcClass );
                    } catch ( ArgumentException ax ){
                        Trace.WriteLine( "Invalid MC_Class: " + ax.Message );
                    }
                }
            }
            return resultList ;
        }
    }//class MCFunction


    public class MCNumericParameter : NumericParameter  {

        private readonly int functionID ;

        public MCNumericParameter( int functionID , XmlNode xmlNode ) : base( xmlNode , "Parameter" )
        {
            this.functionID = functionID;
        }

        /// <summary>
        /// The function id and parameter ID are each padded to at least two digits: function 35
        /// with ID 7 gives "3507", and function 5 with ID 12 gives "0512". Values of 100 or more
        /// keep all their digits, so 123 and 4 give "12304".
        /// </summary>
        public override string UniqueID {
            get {
                return string.Format( "{0:00}{1:00}" , functionID , ID ) ;
            }
        }

        /// <summary>
        /// FLOAT parameters use the text of float.MaxValue; all others use "2147483647"
        /// (int.MaxValue).
        /// </summary>
        public override string NotSpecifiedValue {
            get {
                if ( DataType.Equals( "FLOAT" )) return float.MaxValue.ToString() ;
                return int.MaxValue.ToString();
            }
        }
    }

    public class MCEnumParameter : EnumParameter {

        private readonly int functionID ;

        public MCEnumParameter( int functionID , XmlNode xmlNode ) : base( xmlNode , "Parameter" )
        {
            this.functionID = functionID;
        }

        /// <summary>
        /// Same pattern as the numeric parameter, but built from Index: function 52 with base
        /// UniqueID "4" gives "5204".
        /// </summary>
        public override string UniqueID {
            get {
                return string.Format( "{0:00}{1:00}" , functionID , Index ) ;
            }
        }

        public override string NotSpecifiedValue {
            get { return int.MaxValue.ToString() ; }
        }

        /// <summary>
        /// Int32.Parse throws when the base UniqueID is not an integer.
        /// </summary>
        public int Index {
            get { return Int32.Parse(base.UniqueID) ; }
        }

    }
}
