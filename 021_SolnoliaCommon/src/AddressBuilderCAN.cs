/*
 * Converts board, module and slave numbers to a register address and back, using a template such
 * as "bmss000" whose letter runs give each field's digit position and width. The constructor scans
 * the template once. It builds a composite format string for encoding and one NumberInfo per field
 * for decoding. GetAddress fills the format string and adds the base address. The get methods
 * subtract the base, zero-pad the rest to the template length and cut out one field's digits.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

using Solnolia.Common.DataTypes;

namespace Solnolia.Common {
    public class AddressBuilderCAN {
        /*
         * Example: offsetTemplate = "bmss000"
         * The format string will look like this: "{0:0}{1:0}{2:00}000"
         */
        private readonly string offsetTemplate;
        /// <summary>
        /// Format string built from offsetTemplate, where argument 0 is the board, 1 the module and
        /// 2 the slave.
        /// </summary>
        private readonly string stringTemplate;
        /// <summary>
        /// Zero-pads a base-free address to the template length, so that field positions line up
        /// with the template when decoding.
        /// </summary>
        private readonly string adrTemplate;
        //
        private readonly NumberInfo boardInfo;
        private readonly NumberInfo moduleInfo;
        private readonly NumberInfo slaveInfo;
        //
        private readonly int baseAddress;

        public AddressBuilderCAN(int baseAddress, string offsetTemplate) {
            this.baseAddress = baseAddress;
            this.offsetTemplate = offsetTemplate;
            adrTemplate = "{0:" + new string('0', offsetTemplate.Length) + "}"; // e.g. "{0:0000000}"
            StringBuilder sb = new StringBuilder();
            //
            //                         board    module    slave
            Regex regex = new Regex(@"(\d+|b+|m+|s+)", RegexOptions.IgnoreCase);
            //
            for (Match match = regex.Match(offsetTemplate); match.Success; match = match.NextMatch()) {
                // Each match is one maximal run of digits or of a single field letter, in either
                // upper or lower case.
                Group group = match.Groups[0];
                if (group.Value.StartsWith("b", StringComparison.OrdinalIgnoreCase)) {
                    // The run's length sets the field width, so "ss" becomes "{2:00}" and slave 3
                    // prints as "03".
                    boardInfo = new NumberInfo(0, group);
                    sb.Append(boardInfo.FormatString);
                }
                else if (group.Value.StartsWith("m", StringComparison.OrdinalIgnoreCase)) {
                    moduleInfo = new NumberInfo(1, group);
                    sb.Append(moduleInfo.FormatString);
                }
                else if (group.Value.StartsWith("s", StringComparison.OrdinalIgnoreCase)) {
                    slaveInfo = new NumberInfo(2, group);
                    sb.Append(slaveInfo.FormatString);
                }
                else {
                    // Digit runs are copied literally, e.g. the trailing "000" appears unchanged
                    // in every address.
                    sb.Append(group.Value);
                }
            }
            stringTemplate = sb.ToString();
        }

        public int BaseAddress {
            get {
                return baseAddress;
            }
        }

        public int GetAddress(IAxis axis) {
            if (IsSystembusDummy(axis)) {
                return 0; // systembus dummy address is always 0
            }
            int boardNumber = axis.BoardNumber;
            int moduleNumber = axis.ModuleNumber;
            int slaveNumber = axis.SlaveNumber;
            return GetAddress(boardNumber, moduleNumber, slaveNumber);
        }

        private bool IsSystembusDummy(IAxis axis) {
            // Exact, case-sensitive comparison; a null axis or a null axis type is not a dummy.
            return axis != null && axis.AxisType != null && axis.AxisType.Equals("Systembus-Dummy");
        }

        public int GetAddress(int board, int module, int slave) {
            // Example with "bmss000" and base 40010000: board 1, module 2 and slave 3 format to
            // "1203000", giving 41213000. An argument with no field in the template is ignored by
            // the format.
            string offset = string.Format(stringTemplate, board, module, slave);
            // A number wider than its field, such as slave 123 in a two-digit field, makes the
            // offset longer than the template.
            if (offset.Length > offsetTemplate.Length) {
                string message = string.Format(
                    "Invalid axis data (board = {0}, module = {1}, slave = {2}) for address template {3}",
                    board, module, slave, offsetTemplate);
                throw new ArgumentOutOfRangeException(message);
            }
            return baseAddress + int.Parse(offset);
        }

        /**
        * @return the board from the address or -1 if the address can not 
        * contain the board. 
        */
        public int getBoard(int address) {
            return GetNumber(boardInfo, address);
        }

        /**
         * @return the module from the address or -1 if the address can not 
         * contain the module. 
         */
        public int getModule(int address) {
            return GetNumber(moduleInfo, address);
        }

        /**
         * @return the slave from the address or -1 if the address can not 
         * contain the slave. 
         */
        public int getSlave(int address) {
            return GetNumber(slaveInfo, address);
        }

        private int GetNumber(NumberInfo noInfo, int address) {
            if (address < baseAddress) {
                throw new ArgumentException("Invalid address: " + address);
            }
            if (noInfo != null) {
                // Example: 41213000 minus 40010000 is 1203000, and the slave field at index 2 with
                // length 2 reads "03", so the result is 3.
                return noInfo.getNumber(string.Format(adrTemplate, address - baseAddress));
            }
            return -1;
        }

        private class NumberInfo {
            /// <summary>
            /// Argument index in the format string, matching the order in which GetAddress passes
            /// the three numbers.
            /// </summary>
            private readonly int id;
            /// <summary>
            /// Position of the run in offsetTemplate. The format string keeps each run's width, so
            /// the same position also holds in a zero-padded offset.
            /// </summary>
            private readonly int index;
            private readonly int length;
            private readonly string format;

            public NumberInfo(int id, Group group) {
                this.id = id;
                this.index = group.Index;
                this.length = group.Length;
                this.format = "{" + id + ":" + new string('0', length) + "}";
            }

            public string FormatString {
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
