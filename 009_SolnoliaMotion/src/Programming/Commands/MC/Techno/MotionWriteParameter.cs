/*
 * Writes axis parameters selected by the wizard's Parameter value as Motion API calls. Parameter 1
 * sets slope values, either in one Mechanism.Slope.Configure call or through one setter statement
 * per value, depending on USE_CONFIGURE. Parameter 2 emits a filter coefficient call and a gearing
 * configuration call, each only when its own values are present. Other values throw
 * ApplicationException. AddSetter holds the rule for the setter path: probe one value, and emit a
 * statement only if the probe has values.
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
    internal class MotionWriteParameter : MotionCommandBase
    {
        public MotionWriteParameter(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            int parameter = GetIntParameter( dictionary, "Parameter", -1 );
            // The two dimension keys are written into the command's own parameter dictionary,
            // since dictionary refers to it directly. Both are set to "*", the same string later
            // passed as their last argument.
            dictionary.Add("_SpeedDimension", "*");
            dictionary.Add("_AccelerationDimension", "*");

            switch ( parameter )
            {
                case 1:
                    {

                        // USE_CONFIGURE picks between one Configure call carrying every slope
                        // value and individual Set calls that each appear only when their value is
                        // present.
                        if ( USE_CONFIGURE )
                        {
                            ParameterList parameterList = new ParameterList();

                            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                            // The slope type is read from oParameter_3_Value with "0" as its last
                            // argument. The setter form shows oParameter_0 to oParameter_2 as
                            // speed, acceleration and deceleration.
                            parameterList.Add( "MCTechnoSlopeTypes", "oParameter_3_Value", dictionary, "0" );
                            parameterList.Add( "double", "_SpeedDimension", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_0", dictionary, "*" );
                            parameterList.Add( "double", "_AccelerationDimension", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_1", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_2", dictionary, "*" );

                            apiCode.Append( string.Format( "{0}.Mechanism.Slope.Configure({1});", Name, parameterList ) );
                            apiCode.Append( "\n" );
                        }
                        else
                        {
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetSlopeType({1});", "MCTechnoSlopeTypes", "oParameter_3_Value", dictionary, "0" );
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetSpeedDimension({1});", "double", "_SpeedDimension", dictionary, "*" );
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetSpeed({1});", "double", "oParameter_0", dictionary, "*" );
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetAccelerationDimension({1});", "double", "_AccelerationDimension", dictionary, "*" );
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetAcceleration({1});", "double", "oParameter_1", dictionary, "*" );
                            AddSetter(apiCode, "{0}.Mechanism.Slope.SetDeceleration({1});", "double", "oParameter_2", dictionary, "*" );
                        }
                    }
                    break;

                case 2:
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "double", "oParameter_0", dictionary, "*" );

                        // The probe list holds only oParameter_0, so the axis pointer alone never
                        // triggers output; the list is then rebuilt with the pointer in front.
                        if ( parameterList.HasValues )
                        {
                            parameterList = new ParameterList();
                            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_0", dictionary, "*" );

                            apiCode.Append( string.Format( "{0}.Coupling.Filter.SetCoefficient({1});", Name, parameterList ) );
                            apiCode.Append( "\n" );
                        }

                        parameterList = new ParameterList();
                        parameterList.Add( "double", "oParameter_1", dictionary, "*" );
                        parameterList.Add( "double", "oParameter_2", dictionary, "*" );

                        // Gearing is decided separately from the filter. A false HasValues skips
                        // the call, so case 2 can return an empty string.
                        if ( parameterList.HasValues )
                        {
                            parameterList = new ParameterList();
                            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_1", dictionary, "*" );
                            parameterList.Add( "double", "oParameter_2", dictionary, "*" );

                            apiCode.Append( string.Format( "{0}.Coupling.Gearing.Configure({1});", Name, parameterList ) );
                            apiCode.Append( "\n" );
                        }
                    }
                    break;

                default:
                {
                    throw new ApplicationException();
                }
            }
            // No final newline is appended here; every emitted statement already carries its own
            // line ending.
            return apiCode.ToString();
        }

        /// <summary>
        /// Builds a probe list holding only the named value. If HasValues is true, it rebuilds the
        /// list with the axis pointer first and appends the formatted template through AppendLine,
        /// which ends it with Environment.NewLine rather than the "\n" used elsewhere in this
        /// method.
        /// </summary>
        private void AddSetter(StringBuilder apiCode, string apiTemplate, string type, string name, Dictionary<string, string> allParams, string wildcard )
        {
            ParameterList parameterList = new ParameterList();
            parameterList.Add( type, name, allParams, wildcard );

            if (parameterList.HasValues)
            {
                parameterList = new ParameterList();
                parameterList.Add( "pointer", "AxisNameInnerText", allParams, "*" );
                parameterList.Add( type, name, allParams, wildcard );

                apiCode.AppendLine( string.Format( apiTemplate, Name, parameterList ) );
            }
        }
    }
}
