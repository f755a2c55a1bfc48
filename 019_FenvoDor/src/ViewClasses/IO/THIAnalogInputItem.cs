/*
 * Shows one temperature input channel on a gauge spanning -50 to 850 °C or, when the controller
 * reports Fahrenheit, -58 to 1562 °F, which are the same temperatures. Seven update items watch
 * register 0, the value register read as a double, and five registers at the channel base of 1000
 * + IoIndex * 100. The unit bit in the temperature state register sets both the unit label and the
 * scale that ValueToPercent uses.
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
    public class THIAnalogInputItem : AnalogInputItemBase
    {
        private const double MinTempCentigrade = -50.0;
        private const double MaxTempCentigrade = 850.0;

        private const double MinTempFahrenheit = -58.0;
        private const double MaxTempFahrenheit = 1562.0;

        /// <summary>
        /// Gauge position of 0 °C, 50 * 100 / 900 = 5.5556 %, which equals that of 32 °F, 90 * 100
        /// / 1620.
        /// </summary>
        private const double ZeroInPercent = 5.555555555555555;

        private readonly Label _lblUnit;

        private bool _bCentigrade;

        public THIAnalogInputItem([NotNull] IJet32Adapter jet32Connection, [CanBeNull] IController mainController, [NotNull] AddressBuilder addrBuilder, int ioNumber, [NotNull] TextBox txtVarName, [NotNull] GaugeControl gaugeControl, [NotNull] TextBox txtValue, int regNoValue, [NotNull] Label lblUnit)
            :base(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue)
        {
            _lblUnit = lblUnit;
            _bCentigrade = true;
        }

        /// <summary>
        /// Starts the gauge at the zero-degree mark.
        /// </summary>
        protected override double InitialValue { get { return ZeroInPercent; } }

        [NotNull, ItemNotNull]
        protected override List<DOJetUpdateItem> CreateUpdateItems()
        {
            int baseReg = 1000 + IoIndex * 100;
            
            // Bits 19 and 20 of register 0 set the gauge's limit flags in UpdateModuleState;
            // limits and trail pointers arrive as integers and are divided by 1000 before scaling.
            return new List<DOJetUpdateItem>
            {
                CreateUpdateItemInt(0, UpdateModuleState),
                CreateUpdateItemDouble(RegNoValue, UpdateValue),
                CreateUpdateItemInt(baseReg + 0, UpdateTempState),
                CreateUpdateItemInt(baseReg + 8, UpdateLimitMin),
                CreateUpdateItemInt(baseReg + 9, UpdateLimitMax),
                CreateUpdateItemInt(baseReg + 20, UpdateTrailPointerMin),
                CreateUpdateItemInt(baseReg + 21, UpdateTrailPointerMax),
            };
        }

        private void UpdateModuleState(int value)
        {
            var bitArray = new BitArray(new[] { value });
            _gaugeControl.LimitMinReached = bitArray.Get(19);
            _gaugeControl.LimitMaxReached = bitArray.Get(20);
        }

        private void UpdateValue(double value)
        {
            // Shown with three decimals in the current culture.
            _txtValue.Text = value.ToString("F3", CultureInfo.CurrentCulture);
            _gaugeControl.Value = ValueToPercent(value);
        }

        private void UpdateTrailPointerMin(int value)
        {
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

        private void UpdateTempState(int value)
        {
            var bitArray = new BitArray(new[] { value });
            // Bit 0 of the state register set means Fahrenheit; clear means Celsius.
            _bCentigrade = !bitArray.Get(0);

            _lblUnit.Text = _bCentigrade ? "°C" : "°F";
        }
        
        private double ValueToPercent(double value)
        {
            if (_bCentigrade)
            {
                // For example, 400 °C gives 450 * 100 / 900 = 50 %.
                return (value - MinTempCentigrade) * 100.0 / (MaxTempCentigrade - MinTempCentigrade);
            }

            // For example, 752 °F gives 810 * 100 / 1620 = 50 %.
            return (value - MinTempFahrenheit) * 100.0 / (MaxTempFahrenheit - MinTempFahrenheit);
        }
    }
}
