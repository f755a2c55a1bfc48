/*
 * Turns a buffer wizard command into one line of motion API text. BufferLabelNumber picks which
 * buffer call on Name is written, and only Create and Wait take an argument, built from the
 * wizard's Parameter value. Any other label throws ApplicationException, and every result ends
 * with a newline.
 */
using System;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionBufferBase : MotionCommandBase
    {
        protected MotionBufferBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            // The default of -1 matches no case below, so it ends in the throw.
            int bufferLabelNr = GetIntParameter(wizParam, "BufferLabelNumber", -1);
            ParameterList parameters;

            switch (bufferLabelNr)
            {
                case 4001:
                    parameters = new ParameterList();
                    // Label 4001 reads Parameter as an MCBufferTypes value with default "-1". For
                    // Name "Axis1" the output has the form "Axis1.Buffer.Create(...);".
                    parameters.Add("MCBufferTypes", "Parameter", wizParam, "-1");
                    sb.Append(string.Format("{0}.Buffer.Create({1});", Name, parameters));
                    break;

                case 4002:
                    sb.Append(string.Format("{0}.Buffer.Delete();", Name));
                    break;

                case 4003:
                    sb.Append(string.Format("{0}.Buffer.Suspend();", Name));
                    break;

                case 4004:
                    sb.Append(string.Format("{0}.Buffer.Resume();", Name));
                    break;

                case 4005:
                    sb.Append(string.Format("{0}.Buffer.Clear();", Name));
                    break;

                case 4006:
                    parameters = new ParameterList();
                    // Label 4006 reads the same Parameter key as an int, with "*" as its default.
                    parameters.Add("int", "Parameter", wizParam, "*");
                    sb.Append(string.Format("{0}.Buffer.Wait({1});", Name, parameters));
                    break;

                default:
                    throw new ApplicationException();
            }

            sb.Append("\n");

            return sb.ToString();
        }
    }
}
