/*
 * Turns a homing wizard command into one line of motion API script. The reference-type code in the
 * parameters selects one of two calls on this.Name: a start of the homing move with its full
 * argument list, or a set-reference call that takes only the home position. Subclasses supply
 * AddRefCamType, which runs before the switch on the same parameter dictionary, so anything it
 * stores there is visible to the argument list. Any other code throws ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionHomeBase : MotionCommandBase
    {
        #region Constructors

        protected MotionHomeBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion



        #region Methods

        public override string ToMotionAPI()
        {
            var param = this.WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            ParameterList paramList;


            // Both codes are read with 0 as the fallback. No case handles 0, so a reference-type
            // code of 0 reaches the default branch.
            int cmd = GetIntParameter(param, "RefTypeLabelNumber", 0);
            int zeroPulseType = GetIntParameter(param, "ZeroPulseType", 0);

            // This call must come before the argument list is built. The list reads "_RefCamType"
            // from param, and that key is expected to be put there by the subclass.
            this.AddRefCamType(param);

            switch (cmd)
            {
                // MoveHomeStart
                case 2123:
                    // For zero pulse types 3 and 4, the cam search distance is forced to the "*"
                    // placeholder whether or not the wizard supplied one. Any entered value is
                    // then dropped from the Start call.
                    if (zeroPulseType == 3 || zeroPulseType == 4) 
                    {
                        if (param.ContainsKey("RefCamSearchDistance"))
                        {
                            param["RefCamSearchDistance"] = "*"; // ignore, this is a zero cross parameter, not the ref cam
                        }
                        else
                        {
                            param.Add("RefCamSearchDistance", "*"); // add ignore, because this is a zero cross parameter, without this would be a crash later, because not found
                        }   
                    }

                    // Add order is the argument order of the generated Start call. Enum-typed
                    // entries use "-1" as their placeholder and doubles use "*".
                    paramList = new ParameterList();
                    paramList.Add("Directions",       "RefDirection",            param, "-1");
                    paramList.Add("ReferencingSwitchConfigs",  "_RefCamType",             param, "-1"); // Renamed to _RefCamType due categorizing
                    paramList.Add("ReferencingModes", "ZeroPulseType",           param, "-1");
                    paramList.Add("double",           "RefAcceleration",         param, "*");
                    paramList.Add("double",           "RefCamSearchSpeed",       param, "*");
                    paramList.Add("double",           "RefCamSearchDistance",    param, "*");
                    paramList.Add("double",           "ZeroPulseSearchSpeed",    param, "*");
                    paramList.Add("double",           "ZeroPulseSearchDistance", param, "*");
                    paramList.Add("double",           "RefHomeMovement",         param, "*");
                    paramList.Add("double",           "RefHomePosition",         param, "*");
                    sb.Append(string.Format("{0}.MoveHome.Start({1});", this.Name, paramList));
                    break;

                // MoveHomeSetReference
                case 2124:
                    paramList = new ParameterList();
                    paramList.Add("double", "RefHomePosition", param, "*");
                    sb.Append(string.Format("{0}.MoveHome.SetReference({1});", this.Name, paramList));
                    break;

                default:
                    throw new ApplicationException();
            }

            // The line ends with "\n" so that commands appended one after another stay on separate
            // script lines.
            sb.Append("\n");

            return sb.ToString();
        }



        #region Virtual methods

        protected abstract void AddRefCamType(Dictionary<string, string> param);

        #endregion

        #endregion
    }
}
