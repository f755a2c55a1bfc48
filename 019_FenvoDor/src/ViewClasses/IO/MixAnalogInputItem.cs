/*
 * Shows an analog input whose raw value from 0 to 4095 maps onto 0 to 100 percent, with trailing
 * pointers and limit lines hidden. Status, value and limits all come from a register block derived
 * from the input index, not from RegNoValue.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls;

namespace FenvoDor.ViewClasses.IO
{
    public class MixAnalogInputItem : AnalogInputItemBase
    {
        public MixAnalogInputItem(IJet32Adapter jet32Connection, IController mainController, AddressBuilder addrBuilder, int ioNumber, TextBox txtVarName,
            GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
            : base(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue)
        {
            // The base reset sets the trailing max to InitialValue (0); it is moved to 100 here,
            // although the indicators are hidden.
            _gaugeControl.TrailingIndicatorMax = 100;
            _gaugeControl.TrailingIndicatorsVisible = false;
            _gaugeControl.LimitsVisible = false;
        }

        protected override double InitialValue => 0;

        protected override List<DOJetUpdateItem> CreateUpdateItems()
        {
            // Input 1 gives status at 1100, the value at 1102 and limits at 1108 and 1109.
            var value = 1000 + IoIndex * 100;

            return new List<DOJetUpdateItem>
            {
                CreateUpdateItemInt(value, UpdateStatus),
                CreateUpdateItemInt(value + 2, UpdateValue),
                CreateUpdateItemInt(value + 8, UpdateLimitMin),
                CreateUpdateItemInt(value + 9, UpdateLimitMax)
            };
        }

        private void UpdateValue(int value)
        {
            _txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
            _gaugeControl.Value = ValueToPercent(value);
        }

        private void UpdateLimitMin(int value)
        {
            _gaugeControl.LimitMin = ValueToPercent(value);
        }

        private static double ValueToPercent(int value)
        {
            // 4095 maps to 100 and 2048 to about 50.01; raw values above 4095 go past 100.
            return (value * 100.0 / 4095.0);
        }

        private void UpdateLimitMax(int value)
        {
            _gaugeControl.LimitMax = ValueToPercent(value);
        }

        /// <summary>
        /// Uses the same status bits as AnalogInputItem: bit 19 for the lower limit and bit 20 for
        /// the upper.
        /// </summary>
        private void UpdateStatus(int value)
        {
            var ar = new BitArray(new[] { value });
            _gaugeControl.LimitMinReached = ar.Get(19);
            _gaugeControl.LimitMaxReached = ar.Get(20);
        }
    }
}
