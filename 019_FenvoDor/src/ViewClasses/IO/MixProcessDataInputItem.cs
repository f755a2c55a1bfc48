/*
 * Shows one process-data input whose source is chosen by a configuration register. The value
 * register feeds the text box and gauge. The configuration register sets the name label's tooltip
 * and switches the scale that turns raw values into percent, so later values use the scale of the
 * latest configuration.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls;

namespace FenvoDor.ViewClasses.IO
{
    public class MixProcessDataInputItem : AnalogInputItemBase
    {
        /// <summary>
        /// These are the values read from the configuration register; any other number falls to the
        /// default cases.
        /// </summary>
        private enum ProcessDataPointer
        {
            AnalogInput1 = 0,
            AnalogInput2 = 1,
            AnalogInput3 = 2,
            CounterA = 3,
            CounterB = 4,
            StepperMotorActPos = 5,
            StepperMotorActSpeed = 6
        }

        private readonly Label _lblName;
        /// <summary>
        /// Maps 0 to 4095 onto 0 to 100 percent.
        /// </summary>
        private static readonly Func<long, double> scaleAI = (value => value * 100.0 / 4095.0 );
        /// <summary>
        /// Shifts the signed int range to start at zero: int.MinValue gives 0, 0 gives 50 and
        /// int.MaxValue gives 100. The division is on longs, so the result is a whole percent.
        /// </summary>
        private static readonly Func<long, double> scaleOther = (value => 100 * (value - (long)int.MinValue) / uint.MaxValue);
        /// <summary>
        /// Read only when a value arrives, so it is set in time even though CreateUpdateItems runs
        /// before this constructor body.
        /// </summary>
        private Func<long, double> _scale;

        /// <summary>
        /// Returns the localized label for a source, or null for a number outside the enum.
        /// </summary>
        private string ToString(ProcessDataPointer pdp)
        {
            switch (pdp)
            {
                case ProcessDataPointer.AnalogInput1:
                    return Properties.Resources.PDI_AI1;
                case ProcessDataPointer.AnalogInput2:
                    return Properties.Resources.PDI_AI2;
                case ProcessDataPointer.AnalogInput3:
                    return Properties.Resources.PDI_AI3;
                case ProcessDataPointer.CounterA:
                    return Properties.Resources.PDI_CNT_A;
                case ProcessDataPointer.CounterB:
                    return Properties.Resources.PDI_CNT_B;
                case ProcessDataPointer.StepperMotorActPos:
                    return Properties.Resources.PDI_SM_POS;
                case ProcessDataPointer.StepperMotorActSpeed:
                    return Properties.Resources.PDI_SM_SPEED;
                default:
                    return null;
            }
        }

        public MixProcessDataInputItem(IJet32Adapter jet32Connection, IController mainController, AddressBuilder addrBuilder, int ioNumber, TextBox txtVarName,
            Label lblName, GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
            : base(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue)
        {
            _lblName = lblName;
            _gaugeControl.TrailingIndicatorMax = 100;
            _gaugeControl.TrailingIndicatorsVisible = false;
            _gaugeControl.LimitsVisible = false;
            _scale = scaleAI;
        }

        protected override double InitialValue => 0;

        protected override List<DOJetUpdateItem> CreateUpdateItems()
        {
            // The configuration register sits 798 above the value register: RegNoValue 2 gives 800
            // and RegNoValue 5 gives 803.
            var regNoConfig = 800 + RegNoValue - 2;

            return new List<DOJetUpdateItem>
            {
                CreateUpdateItemInt(RegNoValue, UpdateValue),
                CreateUpdateItemInt(regNoConfig, UpdateConfig)
            };
        }

        private void UpdateValue(int value)
        {
            _txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
            _gaugeControl.Value = ValueToPercent(value);
        }

        private void UpdateConfig(int value)
        {
            // Any int is cast without a range check; values outside 0 to 6 set a null tooltip
            // text.
            var pdp = (ProcessDataPointer) value;
            _tooltip.SetToolTip(_lblName, ToString(pdp));
            switch (pdp)
            {
                // Unknown sources fall through to the analog scaling.
                default:
                case ProcessDataPointer.AnalogInput1:
                case ProcessDataPointer.AnalogInput2:
                case ProcessDataPointer.AnalogInput3:
                    _scale = scaleAI;
                    break;
                case ProcessDataPointer.CounterA:
                case ProcessDataPointer.CounterB:
                case ProcessDataPointer.StepperMotorActPos:
                case ProcessDataPointer.StepperMotorActSpeed:
                    _scale = scaleOther;
                    break;
            }
        }
        
        private double ValueToPercent(int value)
        {
            return _scale(value);
        }
    }
}
