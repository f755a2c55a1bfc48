/*
 * Converts between a board/module/slave triple and a register number. The offset template is a
 * fixed-width pattern of literal digits in which runs of b, m and s mark the digits for board,
 * module and slave. The register number is the base plus the offset produced by filling that
 * pattern. The constructor turns the template into a composite format string once. GetRegisterNo
 * formats into that string and parses the result. GetBoard, GetModule and GetSlave do the reverse:
 * they zero-pad the offset back to the template width and cut each field out at its recorded
 * position.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Hardware
{
    public class RegisterCalculatorBMS
    {
        private readonly string _offsetTemplate;
        private readonly string _stringTemplate;
        private readonly string _adrTemplate;
        private readonly NumberInfo _boardInfo;
        private readonly NumberInfo _moduleInfo;
        private readonly NumberInfo _slaveInfo;
        private readonly uint _baseRegisterNo;

        public RegisterCalculatorBMS(uint baseRegisterNo, string offsetTemplate)
        {
            _baseRegisterNo = baseRegisterNo;
            _offsetTemplate = offsetTemplate;
            // This pads an offset back to the full template width. For a five-character template,
            // offset 305 reads back as 00305 before fields are cut out.
            _adrTemplate = "{0:" + new string('0', offsetTemplate.Length) + "}";

            var sb = new StringBuilder();
            var regex = new Regex(@"(\d+|b+|m+|s+)", RegexOptions.IgnoreCase);
            // Each run of digits or of one field letter becomes one match. Digit runs are copied
            // as literal text, and each letter run becomes a zero-padded placeholder as wide as
            // the run. The placeholder indices 0, 1 and 2 match the board, module, slave argument
            // order used by string.Format below.
            for (var m = regex.Match(offsetTemplate); m.Success; m = m.NextMatch())
            {
                var g = m.Groups[0];

                // Like the regex, StartsWith ignores case, so uppercase letters are fields too.
                if (g.Value.StartsWith("b", StringComparison.OrdinalIgnoreCase))
                {
                    // The capture index is the field's character position in the template, used
                    // later to cut the field out of the padded offset.
                    _boardInfo = new NumberInfo(0, g);
                    sb.Append(_boardInfo.FormatString);
                }
                else if (g.Value.StartsWith("m", StringComparison.OrdinalIgnoreCase))
                {
                    _moduleInfo = new NumberInfo(1, g);
                    sb.Append(_moduleInfo.FormatString);
                }
                else if (g.Value.StartsWith("s", StringComparison.OrdinalIgnoreCase))
                {
                    _slaveInfo = new NumberInfo(2, g);
                    sb.Append(_slaveInfo.FormatString);
                }
                else
                {
                    sb.Append(g.Value);
                }
            }
            _stringTemplate = sb.ToString();
        }

        public uint BaseRegisterNo
        {
            get
            {
                return _baseRegisterNo;
            }
        }

        public uint GetRegisterNo(IAxis axis)
        {
            // An axis of type Systembus-Dummy maps to register 0 without its numbers being read.
            if (IsSystembusDummy(axis))
            {
                return 0u;
            }

            var board = axis.BoardNumber;
            var module = axis.ModuleNumber;
            var slave = axis.SlaveNumber;
            return GetRegisterNo(board, module, slave);
        }

        private bool IsSystembusDummy(IAxis axis)
        {
            return axis != null && axis.AxisType != null && axis.AxisType.Equals("Systembus-Dummy");
        }

        public uint GetRegisterNo(int board, int module, int slave)
        {
            // A base of 0xffffffff is returned as-is for any input, and the template is not
            // checked.
            if (_baseRegisterNo == 0xffffffff)
            {
                return 0xffffffff;
            }
            // For template 2bmss the format is 2{0:0}{1:0}{2:00}, so board 3, module 1, slave 5
            // give 23105, which is added to the base.
            var offsetText = string.Format(_stringTemplate, board, module, slave);
            uint offset;
            var success = uint.TryParse(offsetText, out offset);
            // The pattern pads but never truncates, so a number wider than its field is rejected.
            // With template 2bmss, board 12 gives 212105, six characters against five. A negative
            // number adds a minus sign and so also exceeds the width.
            if (offsetText.Length > _offsetTemplate.Length || !success)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid axis data (board = {0}, module = {1}, slave = {2}) for address template {3}", board, module, slave, _offsetTemplate));
            }
            return _baseRegisterNo + offset;
        }

        /// <summary>
        /// This is false when the template has no board field. In that case the board number is not
        /// used and GetBoard returns -1.
        /// </summary>
        public bool IsBoardRequired
        {
            get
            {
                return _boardInfo != null;
            }
        }

        public bool IsModuleRequired
        {
            get
            {
                return _moduleInfo != null;
            }
        }

        public bool IsSlaveRequired
        {
            get
            {
                return _slaveInfo != null;
            }
        }

        public int GetBoard(uint registerNo)
        {
            return GetNumber(_boardInfo, registerNo);
        }

        public int GetModule(uint registerNo)
        {
            return GetNumber(_moduleInfo, registerNo);
        }

        public int GetSlave(uint registerNo)
        {
            return GetNumber(_slaveInfo, registerNo);
        }

        private int GetNumber(NumberInfo noInfo, uint registerNo)
        {
            if (registerNo < _baseRegisterNo)
            {
                throw new ArgumentException("Invalid address: " + registerNo);
            }
            // The base check runs before the missing-field check. Tracing 2bmss: an offset of
            // 23105 pads to 23105, the slave field at index 3 with length 2 gives 05, and that
            // parses to 5.
            return noInfo == null ? -1 : noInfo.GetNumber(string.Format(_adrTemplate, registerNo - _baseRegisterNo));
        }

        /// <summary>
        /// Records one field's position and width in the template together with its placeholder
        /// format.
        /// </summary>
        private class NumberInfo
        {
            private readonly int _id;
            private readonly int _index;
            private readonly int _length;
            private readonly string _format;

            public NumberInfo(int id, Capture group)
            {
                _id = id;
                _index = group.Index;
                _length = group.Length;
                _format = "{" + id + ":" + new string('0', _length) + "}";
            }

            public string FormatString
            {
                get
                {
                    return _format;
                }
            }

            public int GetNumber(string address)
            {
                // int.Parse drops the zero padding of the cut digits, so 05 becomes 5.
                return int.Parse(address.Substring(_index, _length));
            }
        }
    }
}
