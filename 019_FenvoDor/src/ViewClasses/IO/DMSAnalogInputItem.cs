/*
 * Shows one analog input channel on a gauge whose scale comes from quantity bounds read from the
 * controller. Eight update items watch the value register plus seven registers at a per-channel
 * base of 1000 + IoIndex * 100. Each change lands in a handler that converts its number to a gauge
 * percentage with ValueToPercent.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using JetBrains.Annotations;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses.IO
{
    public class DMSAnalogInputItem : AnalogInputItemBase
    {
        /// <summary>
        /// Gauge scale bounds; a register value of 0 selects the short range default instead.
        /// </summary>
        private int _quantityMin;
        private int _quantityMax;

        public DMSAnalogInputItem([NotNull] IJet32Adapter jet32Connection, [CanBeNull] IController mainController, [NotNull] AddressBuilder addrBuilder, int ioNumber, [NotNull] TextBox txtVarName, [NotNull] GaugeControl gaugeControl, [NotNull] TextBox txtValue, int regNoValue)
            : base(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue)
        {
            _quantityMin = short.MinValue;
            _quantityMax = short.MaxValue;
        }

        /// <summary>
        /// With the default bounds a reading of 0 maps to (0 + 32768) * 100 / 65535, about 50 %, so
        /// the gauge starts at its zero point.
        /// </summary>
        protected override double InitialValue { get { return 50; } }
        
        [NotNull, ItemNotNull]
        protected override List<DOJetUpdateItem> CreateUpdateItems()
        {
            // For IoIndex 2 the base is 1200, so the items watch 1200, 1208, 1209, 1220, 1221,
            // 1225 and 1227.
            int baseReg = 1000 + IoIndex * 100;
            
            return new List<DOJetUpdateItem>
            {
                CreateUpdateItemInt(RegNoValue, UpdateValue),
                CreateUpdateItemInt(baseReg + 0, UpdateStatus),
                CreateUpdateItemInt(baseReg + 8, UpdateLimitMin),
                CreateUpdateItemInt(baseReg + 9, UpdateLimitMax),
                CreateUpdateItemInt(baseReg + 20, UpdateTrailPointerMin),
                CreateUpdateItemInt(baseReg + 21, UpdateTrailPointerMax),
                CreateUpdateItemInt(baseReg + 25, UpdateQuantityMin),
                CreateUpdateItemInt(baseReg + 27, UpdateQuantityMax),
            };
        }

        private void UpdateValue(int value)
        {
            _txtValue.Text = value.ToString(CultureInfo.CurrentCulture);
            // The value itself is scaled as a raw integer, while limits and trail pointers are
            // divided by 1000 first.
            _gaugeControl.Value = ValueToPercent(value);
        }

        private void UpdateTrailPointerMin(int value)
        {
            // A register value of 2500 becomes 2.5 before scaling.
            _gaugeControl.TrailingIndicatorMin = ValueToPercent(value / 1000.0);
        }

        private void UpdateTrailPointerMax(int value)
        {
            _gaugeControl.TrailingIndicatorMax = ValueToPercent(value / 1000.0);
        }

        private void UpdateLimitMin(int value)
        {
            _gaugeControl.LimitMin = ValueToPercent(value / 1000.0);
        }

        private void UpdateLimitMax(int value)
        {
            _gaugeControl.LimitMax = ValueToPercent(value / 1000.0);
        }

        private void UpdateQuantityMin(int value)
        {
            // Only ZeroLine is recomputed here. With bounds -100 and 100, the zero line lands at
            // 50 % and a value of 50 at 150 * 100 / 200 = 75 %.
            _quantityMin = (value == 0) ? short.MinValue : value;
            _gaugeControl.ZeroLine = ValueToPercent(0.0);
        }

        private void UpdateQuantityMax(int value)
        {
            _quantityMax = (value == 0) ? short.MaxValue : value;
            _gaugeControl.ZeroLine = ValueToPercent(0.0);
        }
        
        private void UpdateStatus(int value)
        {
            var bitArray = new BitArray(new[] { value });
            // Bits 19 and 20 of the status register, counted from the least significant bit, drive
            // the limit-reached flags.
            _gaugeControl.LimitMinReached = bitArray.Get(19);
            _gaugeControl.LimitMaxReached = bitArray.Get(20);
        }

        private double ValueToPercent(double value)
        {
            return (value - _quantityMin) * 100.0 / (_quantityMax - _quantityMin);
        }
    }
}
