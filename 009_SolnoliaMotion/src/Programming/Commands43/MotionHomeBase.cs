/*
 * Emits a homing statement chosen by RefTypeLabelNumber: 2123 starts a search with ten positional
 * arguments, and 2124 only sets the reference position. The subclass hook AddRefCamType runs first
 * and may edit the parameter dictionary, and the _RefCamType key is read only after it. Other
 * values, including the default 0, throw ApplicationException.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionHomeBase : MotionCommandBase
    {
        // ------------------------------------   Abstract methods

        protected abstract void AddRefCamType(Dictionary<string, string> param);

        // ------------------------------------   Constructors


        protected MotionHomeBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        // ------------------------------------   Public
        public override string ToMotionAPI()
        {
            Dictionary<string, string> param = WizardCommand.Parameters;
            var s = new StringBuilder();
            ParameterList arguments;

            int refType = GetIntParameter(param, "RefTypeLabelNumber", 0);
            int zeroPulseType = GetIntParameter(param, "ZeroPulseType", 0);

            // add RefCamType from parameters switch behavior, this has to be done before any switch statement
            AddRefCamType(param);

            switch (refType)
            {
                case 2123: // AxisParameterList.PositionMode
                    // For zero-pulse types 3 and 4, the dictionary returned by Parameters is
                    // written to, marking the search distance with the wildcard so its slot comes
                    // out blank.
                    if (zeroPulseType == 3 || zeroPulseType == 4) // remove SearchDistance (internally: number of required C-Track)
                    {
                        if (param.ContainsKey("RefCamSearchDistance"))
                        {
                            param["RefCamSearchDistance"] = "*";
                        }
                        else
                        {
                            param.Add("RefCamSearchDistance", "*");
                        }
                    }

                    // Enum slots use -1 and numeric slots use * as the not-set marker. Unset
                    // entries still take their comma-separated slot, so each later value stays in
                    // its argument position.
                    arguments = new ParameterList();
                    arguments.Add("Directions", "RefDirection", param, "-1");
                    arguments.Add("ReferencingSwitchConfigs", "_RefCamType", param, "-1");
                    arguments.Add("ReferencingModes", "ZeroPulseType", param, "-1");
                    arguments.Add("double", "RefAcceleration", param, "*");
                    arguments.Add("double", "RefCamSearchSpeed", param, "*");
                    arguments.Add("double", "RefCamSearchDistance", param, "*");
                    arguments.Add("double", "ZeroPulseSearchSpeed", param, "*");
                    arguments.Add("double", "ZeroPulseSearchDistance", param, "*");
                    arguments.Add("double", "RefHomeMovement", param, "*");
                    arguments.Add("double", "RefHomePosition", param, "*");
                    s.Append(string.Format("{0}.MoveHome.Start({1});", Name, arguments));
                    break;

                case 2124: // AxisParameterList.Reference
                    arguments = new ParameterList();
                    // With RefHomePosition 10 and Name Axis1 this yields
                    // Axis1.MoveHome.SetReference(10);. If that key is absent or "*", it yields
                    // SetReference( ); with one space.
                    arguments.Add("double", "RefHomePosition", param, "*");
                    s.Append(string.Format("{0}.MoveHome.SetReference({1});", Name, arguments));
                    break;

                default:
                    // should never go here...
                    throw new System.ApplicationException();
            }
            s.Append("\n");

            return s.ToString();
        }
    }
}
