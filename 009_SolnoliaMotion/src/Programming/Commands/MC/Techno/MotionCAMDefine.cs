/*
 * Generates one statement that defines a segment of a cam profile for the axis in Name. IsAutoPoly
 * inspects the raw TypeSelectedValue string. ToMotionAPI uses that result to choose between
 * Cam.DefineSegmentAuto and Cam.DefineSegment, and GetParameter uses it again to pick the
 * segment-type enum and to leave out MasterOffset, so the call name and its argument list follow
 * the same decision.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionCAMDefine : MotionCommandBase
    {
        public MotionCAMDefine( IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand )
            : base( hardwareConfig, wizardCommand )
        {}

        public override string ToMotionAPI()
        {
            ParameterList parameterList = this.GetParameter( this.WizardCommand );
            // Both this call and GetParameter evaluate IsAutoPoly on the same command, so they
            // agree as long as its parameters do not change in between.
            string functionCall = IsAutoPoly( WizardCommand )? "DefineSegmentAuto" : "DefineSegment";
            StringBuilder apiCode = new StringBuilder();

            # region Controller settings

            apiCode.Append( string.Format( "{0}.Coupling.Cam.{1}({2});", Name, functionCall, parameterList ) );

            #endregion
            apiCode.Append("\n");
            return apiCode.ToString();
        }

        protected ParameterList GetParameter( Solnolia.Common.API.WizardCommand wizardCommand )
        {
            Dictionary<string, string> dictionary = wizardCommand.Parameters;

            bool isAutoPoly = IsAutoPoly( wizardCommand );

            // For TypeSelectedValue "7" the enum is MCTechnoCamSegmentAutoTypes; for "3" or a
            // missing key it is MCTechnoCamSegmentTypes.
            string enumName = isAutoPoly ? "MCTechnoCamSegmentAutoTypes" : "MCTechnoCamSegmentTypes";
            ParameterList parameterList = new ParameterList();

            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
            parameterList.Add( "int", "ProfileNumber", dictionary, "*" );
            parameterList.Add( "int", "SegmentNumber", dictionary, "*" );
            parameterList.Add( enumName, "TypeSelectedValue", dictionary, "-1" );
            parameterList.Add( "double", "SegmentStart", dictionary, "*" );
            parameterList.Add( "MCTechnoCamOptions", "OptionSelectedIndex", dictionary, "-1" );

            // Only the plain DefineSegment form carries MasterOffset; the auto form goes straight
            // from the option entry to SlaveOffset.
            if ( !isAutoPoly )
                parameterList.Add( "double", "MasterOffset", dictionary, "*" );

            parameterList.Add( "double", "SlaveOffset", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_0", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_1", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_2", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_3", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_4", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_5", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_6", dictionary, "*" );
            parameterList.Add( "double", "Coefficient_7", dictionary, "*" );
            parameterList.Add( "double", "MasterRange", dictionary, "*" );            

            return parameterList;
        }

        /// <summary>
        /// Compares the parameter as an exact string against "5", "7", "8" and "9", so " 5" or "05"
        /// count as not auto. A missing key is replaced by "---", which matches none of them and
        /// gives false.
        /// </summary>
        private bool IsAutoPoly( Solnolia.Common.API.WizardCommand wizardCommand )
        {
            Dictionary<string, string> parameters = wizardCommand.Parameters;
            string type = parameters.ContainsKey("TypeSelectedValue") ? parameters["TypeSelectedValue"] : "---";
            string[] autoPolyValues = { "5", "7", "8", "9" };

            return autoPolyValues.Contains(type);
        }
    }
}
