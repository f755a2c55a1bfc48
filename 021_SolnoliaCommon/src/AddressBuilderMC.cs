/*
 * Encodes object, function and parameter numbers into a register address and decodes them again,
 * driven by a template such as "ooffpp" where each letter run marks one field's position and digit
 * count. The constructor turns the template into a composite format string plus one NumberInfo per
 * field. GetAddress fills the string and adds the base address. The three get methods subtract the
 * base, zero-pad to the template length and parse one field back out.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Solnolia.Common {
    public class AddressBuilderMC {
        private readonly int baseAddress;
        private readonly String offSetTemplate;
        /// <summary>
        /// Argument 0 is the object number, 1 the function and 2 the parameter; for "ooffpp" the
        /// string is "{0:00}{1:00}{2:00}".
        /// </summary>
        private readonly String stringTemplate;
        private readonly String adrTemplate;

        /// <summary>
        /// Null if the template lacks that letter, in which case the matching getter returns -1.
        /// </summary>
        private readonly NumberInfo objNoInfo;
        private readonly NumberInfo fctInfo;
        private readonly NumberInfo paramInfo;

        public AddressBuilderMC(int baseAddress, string offSetTemplate) {
            this.baseAddress = baseAddress;
            this.offSetTemplate = offSetTemplate;
            adrTemplate = "{0:" + new string('0', offSetTemplate.Length) + "}";
            StringBuilder sb = new StringBuilder();
            
            //        Obj-no   FctNo   ParmNo
            Regex regex = new Regex(@"(\d+|o+|f+|p+)", RegexOptions.IgnoreCase);

            // Digit runs and runs of each letter are separate matches, so "ooffpp" gives three
            // two-character groups.
            for (Match match = regex.Match(offSetTemplate); match.Success; match = match.NextMatch()) {
                Group group = match.Groups[0];
                // Like the regex, the check ignores case, so upper-case letters are fields too.
                if (group.Value.StartsWith("o", StringComparison.OrdinalIgnoreCase)) {
                    objNoInfo = new NumberInfo(0, group);
                    sb.Append(objNoInfo.FormatString);
                }
                else if (group.Value.StartsWith("f", StringComparison.OrdinalIgnoreCase)) {
                    fctInfo = new NumberInfo(1, group);
                    sb.Append(fctInfo.FormatString);
                }
                else if (group.Value.StartsWith("p", StringComparison.OrdinalIgnoreCase)) {
                    paramInfo = new NumberInfo(2, group);
                    sb.Append(paramInfo.FormatString);
                }
                else {
                    sb.Append(group.Value);
                }
            }
            stringTemplate = sb.ToString();
        }

        public int GetAddress(int objNo, int fctNo, int paramNo) {
            // Example with "ooffpp" and base 6000000: object 12, function 3 and parameter 45 give
            // "120345", so the address is 6120345.
            string offset = String.Format(stringTemplate, objNo, fctNo, paramNo);
            // A value wider than its field makes the offset longer than the template and is
            // refused.
            if (offset.Length > offSetTemplate.Length) {
                string message = string.Format(
                    "Invalid axis data (board = {0}, module = {1}, slave = {2}) for address template {3}",
                    objNo, fctNo, paramNo, offSetTemplate);
                throw new ArgumentOutOfRangeException(message);
            }
            return baseAddress + int.Parse(offset);
        }

        public int BaseAddress {
            get {
                return baseAddress;
            }
        }

        public int getObjectID(int address) {
            return GetNumber(objNoInfo, address);
        }

        public int getFunctionID(int address) {
            return GetNumber(fctInfo, address);
        }

        public int getParameterID(int address) {
            return GetNumber(paramInfo, address);
        }

        private int GetNumber(NumberInfo noInfo, int address) {
            // Addresses below the base can't hold an offset.
            if (address < baseAddress) {
                throw new ArgumentException("Invalid address: " + address);
            }
            if (noInfo != null) {
                // Example: 6120345 minus 6000000 is 120345, and the function field at index 2 with
                // length 2 reads "03", so the result is 3.
                return noInfo.getNumber(String.Format(adrTemplate, address - baseAddress));
            }
            return -1;
        }

        private class NumberInfo {
            private readonly int id;
            private readonly int index;
            private readonly int length;
            private readonly String format;

            public NumberInfo(int id, Group group) {
                this.id = id;
                // Position of the run in the template; widths are kept, so it is also the digit
                // position in a padded offset.
                this.index = group.Index;
                this.length = group.Length;
                this.format = "{" + id + ":" + new string('0', length) + "}";
            }

            public String FormatString {
                get {
                    return format;
                }
            }

            /// <param name="address">the address and offset without the baseAddress</param>
            public int getNumber(String address) {
                return int.Parse(address.Substring(index, length));
            }
        }
    }
}
