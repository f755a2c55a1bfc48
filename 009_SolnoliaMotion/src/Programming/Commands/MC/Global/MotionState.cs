using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC.Global
{
    class MotionState : MotionCommandBase
    {
        public MotionState(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        /// <summary>
        /// Keeps only axes whose Info.IsMC is set and sorts them by ObjectNumber, so the generated
        /// statements follow object numbering.
        /// </summary>
        private IEnumerable<IAxis> GetMCAxisList()
        {
            return HardwareConfig.GetAxisList()
                .Where(ax => ax.Info.IsMC)
                .OrderBy(ax => ax.ObjectNumber).ToList();
        }

        private IEnumerable<IAxisGroup> GetMCAxisGroupList()
        {
            return HardwareConfig.GetAxisGroupList()
                .Where(g => g.IsGeo || g.IsTechno)
                .OrderBy(g => g.ObjectNumber).ToList();
        }

        /// <summary>
        /// All axes come before all groups in the list, so each generated pass addresses every axis
        /// before any group. For example, axes A1 and A2 and group G1 give A1, A2, G1.
        /// </summary>
        private IEnumerable<string> GetAllObjects()
        {
            List<string> objList = new List<string>();

            objList.AddRange(GetMCAxisList().Where(ax => ax.Info.IsMC).Select(ax => ax.Name));
            objList.AddRange(GetMCAxisGroupList().Where(g => g.IsGeo || g.IsTechno).Select(g => g.Name));

            return objList;
        }

        public override string ToMotionAPI()
        {
            var param = this.WizardCommand.Parameters;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            MotionCommandBase.ParameterList paramList;

            // A missing StateLabelNumber reads as -1 and reaches the default branch, which throws.
            int id = GetIntParameter(param, "StateLabelNumber", -1);

            var allObjects = GetAllObjects().ToList();

            switch (id)
            {
                // Writes one guarded Disable block for each object, with every line indented by
                // four spaces.
                case 2521: // Disable
                    paramList = new ParameterList();
                    paramList.Add("MCStateTransitionDisableModes", "Option", param, "-1");
                    foreach (string obj in allObjects)
                    {
                        sb.Append(string.Format("    if !{0}.State.IsInactive and !{0}.State.IsDisabled then", obj));
                        sb.Append("\n");

                        if (paramList.HasValues)
                            sb.Append(string.Format("        {0}.State.Transitions.Disable({1});", obj, paramList));
                        else
                        {
                            // This marker goes in front of the indentation of the placeholder line
                            // only; the surrounding if and end_if lines are written without it.
                            if (MotionCommandFactory.IGNORE_WILDCARD)
                                sb.Append("// *** ");
                            sb.Append(string.Format("        {0}.State.Transitions.Disable(MCStateTransitionDisableModes.     ); // TODO: select option", obj));
                        }

                        sb.Append("\n");
                        sb.Append("    end_if");
                        sb.Append("\n");
                    }
                    break;

                // Writes three passes over the same objects, in order: guarded stop blocks, then
                // disable blocks, then one wait line per object. For example, three objects give
                // three stop blocks, three disable blocks and three when lines, in that order.
                case 4023: // Emergency stop
                    paramList = new ParameterList();
                    paramList.Add("MCStateTransitionStopModes", "Option", param, "-1");

                    // stop axes first
                    foreach (string obj in allObjects)
                    {
                        sb.Append(string.Format("    if !{0}.State.IsRunning and !{0}.State.IsSuspended then", obj));
                        sb.Append("\n");
                        if (paramList.HasValues)
                            sb.Append(string.Format("        {0}.State.Transitions.Stop({1});", obj, paramList));
                        else
                        {
                            if (MotionCommandFactory.IGNORE_WILDCARD)
                                sb.Append("// *** ");
                            sb.Append(string.Format("        {0}.State.Transitions.Stop(MCStateTransitionStopModes.     ); // TODO: select option", obj));
                        }
                        sb.Append("\n");
                        sb.Append("    end_if");
                        sb.Append("\n");
                    }

                    // disable active axes anyways
                    foreach (string obj in allObjects)
                    {
                        // The disable pass always uses ImmediatePulseBlocking, whatever the Option
                        // parameter holds.
                        sb.Append(string.Format("    when {0}.State.Value < 7 continue;", obj));
                        sb.Append("\n");

                        sb.Append(string.Format("    if !{0}.State.IsInactive and !{0}.State.IsDisabled then", obj));
                        sb.Append("\n");
                        sb.Append(string.Format("        {0}.State.Transitions.Disable(MCStateTransitionDisableModes.ImmediatePulseBlocking);", obj));
                        sb.Append("\n");
                        sb.Append("    end_if");
                        sb.Append("\n");
                    }

                    // Written only after every disable block, with one when line for each object.
                    foreach (string obj in allObjects)
                    {
                        sb.Append(string.Format("    when {0}.State.IsInactive or {0}.State.IsDisabled or {0}.State.IsDisabledError continue;", obj));
                        sb.Append("\n");
                    }
                    break;

                // Writes the same guarded stop block as the first emergency-stop pass, with no
                // disable or wait passes after it.
                case 4024: // Stop
                    paramList = new ParameterList();
                    paramList.Add("MCStateTransitionStopModes", "Option", param, "-1");

                    // stop axes and stop synchronous groups and those with application group (incl. geo group)
                    foreach (string obj in allObjects)
                    {
                        sb.Append(string.Format("    if !{0}.State.IsRunning and !{0}.State.IsSuspended then", obj));
                        sb.Append("\n");
                        if (paramList.HasValues)
                            sb.Append(string.Format("        {0}.State.Transitions.Stop({1});", obj, paramList));
                        else
                        {
                            if (MotionCommandFactory.IGNORE_WILDCARD)
                                sb.Append("// *** ");
                            sb.Append(string.Format("        {0}.State.Transitions.Stop(MCStateTransitionStopModes.     ); // TODO: select option", obj));
                        }
                        sb.Append("\n");
                        sb.Append("    end_if");
                        sb.Append("\n");
                    }
                    break;

                default:
                    // Any state label other than 2521, 4023 or 4024 throws an ArgumentException,
                    // so no partial text is returned.
                    throw new ArgumentException();
            }

            return sb.ToString();
        }
    }
}
