/*
 * Writes virtual-axis parameters as Motion API code from a wizard command that lists its values as
 * numbered rows. ToMotionAPI copies the parameters and re-keys each row by its label number. It
 * then picks one of three groups by Parameter: feedback and limitation values, the home position,
 * or slope values. Each group is written either as Configure calls or as one assignment per value,
 * depending on USE_CONFIGURE. Other Parameter values throw ApplicationException.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;
using JetPlugin.Model;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.VirtualAxis
{
    internal class MotionWriteParameter : MotionCommandBase
    {
        public MotionWriteParameter(IHardwareConfiguration hardwareConfig,
            Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            // Parameters is copied, so the "_"-prefixed keys added below do not reach the wizard
            // command's own dictionary.
            Dictionary<string, string> wizardParam = new Dictionary<string, string>( WizardCommand.Parameters, WizardCommand.Parameters.Comparer );
            StringBuilder apiCode = new StringBuilder();

            // Length must be present and numeric. A missing key makes the indexer throw
            // KeyNotFoundException, and non-numeric text makes int.Parse throw FormatException.
            // Length 0 runs no rows, leaving every "_" key absent.
            int numberOfParam = int.Parse( wizardParam[ "Length" ] );
            for ( int i = 0; i < numberOfParam; i++ )
            {
                // Each row i from 0 to Length - 1 needs both LabelNumber_i and Value_i; a missing
                // one throws KeyNotFoundException.
                string labelNumber = wizardParam[ "LabelNumber_" + i.ToString() ];
                string value = wizardParam[ "Value_" + i.ToString() ];
                // Re-keys each row under "_" plus its label number, so row 0 with LabelNumber 7002
                // and Value 1.5 becomes "_7002" = "1.5". When two rows share a label, the later
                // row's value replaces the earlier one.
                wizardParam[ "_" + labelNumber ] = value;
            }

            int parameter = GetIntParameter( wizardParam, "Parameter", -1 );
            switch ( parameter )
            {
                // Parameter 0 writes two independent groups: feedback labels 7002, 7003, 7004,
                // 7007 and 7008, and limitation labels 7010 to 7012.
                case 0:
                {
                    if ( USE_CONFIGURE )
                    {
                        ParameterList parameterList = new ParameterList();

                        // _7008 is listed before _7007 here, the same order as the TravelLimitMin
                        // and TravelLimitMax assignments in the other form.
                        parameterList.Add( "double", "_7002", wizardParam, "*" );
                        parameterList.Add( "double", "_7003", wizardParam, "*" );
                        parameterList.Add( "double", "_7004", wizardParam, "*" );
                        parameterList.Add( "double", "_7008", wizardParam, "*" );
                        parameterList.Add( "double", "_7007", wizardParam, "*" );

                        // Configure is written only when the list has values, with two empty
                        // argument slots before the list.
                        if (parameterList.HasValues)
                            apiCode.AppendLine( string.Format( "{0}.Drive.Feedback[1].Configure( , , {1});", Name, parameterList ) );                            
                    }
                    else
                    {
                        AddCodeLine(apiCode, "{0}.Drive.Feedback[1].GearRatioMotor := {1};", "double", "_7002",  wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Drive.Feedback[1].GearRatioLoad := {1};", "double", "_7003",  wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Drive.Feedback[1].LinearRotationRatio := {1};", "double", "_7004",  wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Drive.Feedback[1].TravelLimitMin := {1};", "double", "_7008",  wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Drive.Feedback[1].TravelLimitMax := {1};", "double", "_7007",  wizardParam, "*" );
                    }
                    
                    // The limitation group is checked and written on its own, so feedback output
                    // does not depend on it and vice versa.
                    if ( USE_CONFIGURE )
                    {
                        ParameterList parameterList = new ParameterList();
                    
                        parameterList.Add( "double", "_7010", wizardParam, "*" );
                        parameterList.Add( "double", "_7011", wizardParam, "*" );
                        parameterList.Add( "double", "_7012", wizardParam, "*" );
                    
                        if (parameterList.HasValues)
                            apiCode.AppendLine( string.Format( "{0}.Mechanism.Limitations.Configure({1});", Name, parameterList ) );
                    }
                    else
                    {
                        AddCodeLine(apiCode, "{0}.Mechanism.Limitations.MaxSpeed := {1};", "double", "_7010", wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Mechanism.Limitations.MaxAcceleration := {1};", "double", "_7011", wizardParam, "*" );
                        AddCodeLine(apiCode, "{0}.Mechanism.Limitations.MaxJerk := {1};", "double", "_7012", wizardParam, "*" );
                    }
                } break;

                // Parameter 1 reads Value_0 directly instead of a re-keyed label, so the first
                // row's value is used whatever its label number.
                case 1:
                {
                    if ( USE_CONFIGURE )
                    {
                        ParameterList parameterList = new ParameterList();

                        parameterList.Add( "double", "Value_0", wizardParam, "*" );

                        // Unlike Parameter 0, this Configure is appended without a HasValues
                        // check, and the list follows nine empty argument slots.
                        apiCode.Append( string.Format( "{0}.MoveHome.Configure( , , , , , , , , , {1});", Name, parameterList ) );
                    }
                    else
                    {
                        AddCodeLine( apiCode, "{0}.MoveHome.NormalPosition := {1};", "double", "Value_0", wizardParam, "*" );
                    }
                } break;                

                case 2:
                {
                    // The wizard's slope index is stored in the reverse order of the emitted
                    // value: 0 becomes 2, 1 stays 1, and 2 becomes 0. A missing key defaults to -1,
                    // which is left unchanged and written as the "-1" wildcard.
                    int slopeType = GetIntParameter( wizardParam, "_7905", -1 );
                    if ( slopeType != -1 )
                        wizardParam[ "_7905" ] = System.Convert.ToString( 2 - slopeType );

                    // As in Parameter 1, the Configure form here has no HasValues check, so the
                    // call is written even when no slope label was supplied.
                    if ( USE_CONFIGURE )
                    {
                        ParameterList parameterList = new ParameterList();

                        parameterList.Add( "double", "_7901", wizardParam, "*" );
                        parameterList.Add( "double", "_7902", wizardParam, "*" );
                        parameterList.Add( "double", "_7903", wizardParam, "*" );
                        // The slope type goes through the AxisSlopeTypes enum with "-1" as its
                        // last argument, while the three doubles use "*".
                        parameterList.Add( "AxisSlopeTypes", "_7905", wizardParam, "-1" );

                        apiCode.Append( string.Format( "{0}.Mechanism.Slope.Configure({1});", Name, parameterList ) );
                    }
                    else
                    {
                        AddCodeLine( apiCode, "{0}.Mechanism.Slope.Speed := {1};", "double", "_7901", wizardParam, "*" );
                        AddCodeLine( apiCode, "{0}.Mechanism.Slope.Acceleration := {1};", "double", "_7902", wizardParam, "*" );
                        AddCodeLine( apiCode, "{0}.Mechanism.Slope.Deceleration := {1};", "double", "_7903", wizardParam, "*" );
                        AddCodeLine( apiCode, "{0}.Mechanism.Slope.SlopeType := {1};", "AxisSlopeTypes", "_7905", wizardParam, "-1" );
                    }
                }
                break;

                default:
                    {
                        // Any other Parameter, including the -1 passed as fallback, stops
                        // generation.
                        throw new ApplicationException();
                    }
            }
            // Appended after every case that returns, so the result always ends in "\n", even when
            // a group wrote nothing.
            apiCode.Append("\n");

            return apiCode.ToString();
        }
    }
}
