/*
 * Wraps a RegistryKey with typed getters that read a value, turn it into text and parse it. When
 * the value is missing or will not parse, they return the caller's default. A setter writes string
 * values.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Solnolia.Common
{
    public class SmartRegKey
    {
        private readonly RegistryKey _registryKey;
        private readonly NumberFormatInfo _numberFormatInfo;

        public SmartRegKey(RegistryKey registryKey)
        {
            _registryKey = registryKey;
            // A fixed '.' decimal separator lets GetDouble write and read the same text under any
            // thread culture, so '2.5' parses to 2.5 even where the culture uses a comma.
            _numberFormatInfo = new NumberFormatInfo
            {
                NumberDecimalSeparator = @"."
            };
        }

        public int GetInt(string name, int nDefault)
        {
            // When the value is absent, GetValue returns the boxed default, which round-trips
            // through ToString and TryParse to itself.
            var valueText = _registryKey.GetValue(name, nDefault).ToString();
            int result;
            return int.TryParse(valueText, out result) ? result : nDefault;
        }

        public uint GetUInt(string name, uint uiDefault)
        {
            var valueText = _registryKey.GetValue(name, uiDefault).ToString();
            uint result;
            return uint.TryParse(valueText, out result) ? result : uiDefault;
        }

        public bool GetBool(string name, bool bDefault)
        {
            var valueText = _registryKey.GetValue(name, bDefault).ToString();
            // Stored 0 and 1, as from a REG_DWORD, are checked first because bool.TryParse only
            // accepts 'True' or 'False' in any case; other text such as '2' yields bDefault.
            if (valueText == "0")
                return false;
            if (valueText == "1")
                return true;
            bool result;
            return bool.TryParse(valueText, out result) ? result : bDefault;
        }

        public double GetDouble(string name, double dDefault)
        {
            // NumberStyles.Number allows a sign, white space and thousands separators but no
            // exponent, so stored text like '1E-05' falls back to dDefault.
            var valueText = Convert.ToString(_registryKey.GetValue(name, dDefault), _numberFormatInfo);
            double result;
            return double.TryParse(valueText, NumberStyles.Number, _numberFormatInfo, out result) ? result : dDefault;
        }

        public string GetString(string name, string strDefault)
        {
            // A null default yields an empty string when the key holds no value.
            return _registryKey.GetValue(name, strDefault ?? string.Empty).ToString();
        }

        public void SetString(string name, string strREG_SZ)
        {
            // A null value leaves the stored value untouched, since RegistryKey.SetValue rejects
            // null.
            if (strREG_SZ == null)
                return;
            _registryKey.SetValue(name, strREG_SZ);
        }
    }
}
