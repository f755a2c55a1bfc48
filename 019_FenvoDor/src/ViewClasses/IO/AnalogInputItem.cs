/*
 * Shows a signed analog input on a gauge whose zero lies at the midpoint. The value comes from
 * RegNoValue. Status, limits and trailing pointers come from a register block derived from the
 * input index. Each register gets its own handler, which converts the raw value to a gauge
 * percentage.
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
    public class AnalogInputItem : AnalogInputItemBase
    {
        public AnalogInputItem(IJet32Adapter jet32Connection, IController mainController, AddressBuilder addrBuilder, int ioNumber, TextBox txtVarName,
            GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
            : base(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue)
        {
        }

        /// <summary>
        /// 50 is what ValueToPercent(0) returns, so the offline gauge and zero line sit at a raw
        /// value of zero.
        /// </summary>
        protected override double InitialValue => 50;

        protected override List<DOJetUpdateItem> CreateUpdateItems()
        {
            // Input 2 gives a block at 1200: status at 1200, limits at 1208 and 1209, trailing
            // pointers at 1220 and 1221.
            var value = 1000 + IoIndex * 100;
            
            return new List<DOJetUpdateItem>
            {
                CreateUpdateItemInt(RegNoValue, UpdateValue),
                CreateUpdateItemInt(value, UpdateStatus),
                CreateUpdateItemInt(value + 8, UpdateLimitMin),
                CreateUpdateItemInt(value + 9, UpdateLimitMax),
                CreateUpdateItemInt(value + 20, UpdateTrailPointerMin),
                CreateUpdateItemInt(value + 21, UpdateTrailPointerMax)
            };
        }
        
        private void UpdateValue(int value)
        {
            _txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
            _gaugeControl.Value = ValueToPercent(value);
        }

        private void UpdateTrailPointerMin(int value)
        {
            _gaugeControl.TrailingIndicatorMin = ValueToPercent(value);
        }

        private void UpdateTrailPointerMax(int value)
        {
            _gaugeControl.TrailingIndicatorMax = ValueToPercent(value);
        }
        
        private void UpdateLimitMin(int value)
        {
            _gaugeControl.LimitMin = ValueToPercent(value);
        }

        /// <summary>
        /// Maps -32768 to 0, 0 to 50 and 16384 to 75, so the raw range around zero fills the gauge
        /// from 0 to 100.
        /// </summary>
        private static double ValueToPercent(int value)
        {
            return (value*50.0/32768.0)+50;
        }

        private void UpdateLimitMax(int value)
        {
            _gaugeControl.LimitMax = ValueToPercent(value);
        }

        private void UpdateStatus(int value)
        {
            // BitArray puts the least significant bit of the int at index 0. A status of 1048576
            // (only bit 20 set) raises LimitMaxReached and clears LimitMinReached.
            var ar = new BitArray(new[] {value});
            _gaugeControl.LimitMinReached = ar.Get(19);
            _gaugeControl.LimitMaxReached = ar.Get(20);
        }
    }
}
