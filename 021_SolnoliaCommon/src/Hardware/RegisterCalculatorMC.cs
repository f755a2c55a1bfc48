/*
 * Converts between an object/function/parameter triple and a register number. The offset template
 * is a fixed-width pattern of literal digits in which runs of o, f and p mark each field. The
 * constructor builds a composite format string once. GetRegisterNo fills that string and adds the
 * parsed result to the base. The Get...ID methods zero-pad the offset back to the template width
 * and cut each field out at its position. Unlike the BMS calculator, this one has no pass-through
 * base value and no dummy axis.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Solnolia.Common.Hardware
{
    public class RegisterCalculatorMC
    {
        private readonly uint _baseRegisterNo;
        private readonly string _offSetTemplate;
        private readonly string _stringTemplate;
        private readonly string _adrTemplate;
        private readonly NumberInfo _objNoInfo;
        private readonly NumberInfo _fctInfo;
        private readonly NumberInfo _paramInfo;

        public RegisterCalculatorMC(uint baseRegisterNo, string offSetTemplate)
        {
            _baseRegisterNo = baseRegisterNo;
            _offSetTemplate = offSetTemplate;
            _adrTemplate = "{0:" + new string('0', offSetTemplate.Length) + "}";

            var sb = new StringBuilder();
            // The regex ignores case, but the StartsWith checks below are case-sensitive. An
            // upper-case run such as OO is therefore copied as literal text rather than treated as
            // a field.
            var regex = new Regex(@"(\d+|o+|f+|p+)", RegexOptions.IgnoreCase);
            for (var m = regex.Match(offSetTemplate); m.Success; m = m.NextMatch())
            {
                var g = m.Groups[0];
                if (g.Value.StartsWith("o"))
                {
                    // Placeholder indices 0, 1 and 2 match the objNo, fctNo, paramNo argument
                    // order used by string.Format below.
                    _objNoInfo = new NumberInfo(0, g);
                    sb.Append(_objNoInfo.FormatString);
                }
                else if (g.Value.StartsWith("f"))
                {
                    _fctInfo = new NumberInfo(1, g);
                    sb.Append(_fctInfo.FormatString);
                }
                else if (g.Value.StartsWith("p"))
                {
                    _paramInfo = new NumberInfo(2, g);
                    sb.Append(_paramInfo.FormatString);
                }
                else
                {
                    sb.Append(g.Value);
                }
            }
            _stringTemplate = sb.ToString();
        }

        public uint GetRegisterNo(int objNo, int fctNo, int paramNo)
        {
            // For template 3oofpp the format is 3{0:00}{1:0}{2:00}, so object 12, function 4,
            // parameter 7 give 312407, which is added to the base.
            var offsetText = string.Format(_stringTemplate, objNo, fctNo, paramNo);
            // The pattern pads but never truncates, so a number wider than its field, or a
            // negative one with its minus sign, makes the text longer than the template and is
            // rejected.
            if (offsetText.Length > _offSetTemplate.Length)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid axis data (board = {0}, module = {1}, slave = {2}) for register no template {3}", objNo, fctNo, paramNo, _offSetTemplate));
            }
            return _baseRegisterNo + uint.Parse(offsetText);
        }

        public uint BaseRegisterNo
        {
            get { return _baseRegisterNo; }
        }

        public int GetObjectID(uint registerNo)
        {
            return GetNumber(_objNoInfo, registerNo);
        }

        public int GetFunctionID(uint registerNo)
        {
            return GetNumber(_fctInfo, registerNo);
        }

        public int GetParameterID(uint registerNo)
        {
            return GetNumber(_paramInfo, registerNo);
        }

        /// <summary>
        /// The base check runs first. A field missing from the template yields -1.
        /// </summary>
        private int GetNumber(NumberInfo noInfo, uint registerNo)
        {
            if (registerNo < _baseRegisterNo)
            {
                throw new ArgumentException("Invalid register no: " + registerNo);
            }
            // Tracing 3oofpp: an offset of 312407 pads to 312407, the object field at index 1 with
            // length 2 gives 12, and the parameter field at index 4 gives 07, which parses to 7.
            return noInfo == null ? -1 : noInfo.GetNumber(string.Format(_adrTemplate, registerNo - _baseRegisterNo));
        }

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

            public int GetNumber(string registerNo)
            {
                // int.Parse drops the zero padding of the cut digits.
                return int.Parse(registerNo.Substring(_index, _length));
            }
        }
    }
}
