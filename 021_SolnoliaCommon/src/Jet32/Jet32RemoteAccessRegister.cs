/*
 * Reads and writes one controller register, or a single bit of it, through the connection's
 * register interface, and builds the text shown for it and the text copied to the clipboard. Both
 * texts are fixed in the constructor. The bit number chosen there decides whether reads and writes
 * address the whole register or one bit.
 */
using System.Text;

namespace Solnolia.Common.Jet32
{
    public class Jet32RemoteAccessRegister : IJet32RemoteAccess
    {
        private readonly IJet32Connection _jet32;
        private readonly uint _registerNo;
        private readonly int _bitNo;
        private readonly bool _isDefault;

        /// <summary>The form the Hardware Manager's IO pages (019) call; no parameter info (null) means the whole register.</summary>
        public Jet32RemoteAccessRegister(IJet32Connection jet32, bool isMainController, IParameterInfo paramInfo, uint registerNo, bool isDefault = false)
            : this(jet32, isMainController, registerNo, paramInfo, isDefault)
        {
        }

        public Jet32RemoteAccessRegister(IJet32Connection jet32, bool isMainController, uint registerNo, IParameterInfo paramInfo, bool isDefault = false)
        {
            _jet32 = jet32;
            _registerNo = registerNo;
            // -1 marks whole-register access; a bit number is kept only when the parameter info
            // says it describes a bit.
            _bitNo = paramInfo?.IsBitInfo == true ? paramInfo.BitNo : -1;
            _isDefault = isDefault;

            var sb = new StringBuilder();
            if (!isMainController)
            {
                // Only controllers other than the main one get an IP prefix, so their connection
                // parameter must be an Ethernet one, or this cast throws.
                var con = (JetConnectionParam.Ethernet)jet32.ConnectionParameter;
                sb.Append($"IP: {con.IP} - ");
            }
            // For register 100 with bit 3 this yields "Register: 100 Bit: 3", and the clipboard
            // text built below is "100.3"; other controllers get empty clipboard text.
            sb.Append($"Register: {registerNo}");
            if (paramInfo?.IsBitInfo == true)
            {
                sb.Append($" Bit: {paramInfo.BitNo}");
            }
            else if (paramInfo?.IsStatusInfo == true)
            {
                sb.Append(" = " + paramInfo.StatusValue.ToString());
            }
            if (paramInfo?.IsReadOnly == true)
            {
                sb.Append(" (read-only)");
            }
            DisplayName = sb.ToString();

            sb.Clear();
            if (isMainController)
            {
                sb.Append(registerNo);
                if (_bitNo >= 0)
                {
                    sb.Append("." + _bitNo.ToString());
                }
            }
            ClipboardText = sb.ToString();
        }

        public bool IsDefault => _isDefault;

        public string DisplayName { get; private set; }

        public string ClipboardText { get; private set; }

        public T ReadValue<T>()
        {
            if (_bitNo == -1)
            {
                return _jet32.Register.ReadValue<T>(_registerNo);
            }
            else
            {
                // Bit reads come back as bool and are converted to T, so an int caller gets 1 or
                // 0.
                return (T)System.Convert.ChangeType(_jet32.Register.ReadBoolValue(_registerNo, _bitNo), typeof(T));
            }
        }

        public void WriteValue<T>(T value)
        {
            if (_bitNo == -1)
            {
                _jet32.Register.WriteValue<T>(_registerNo, value);
            }
            else
            {
                // Any value convertible to bool is accepted: a nonzero number sets the bit and
                // zero clears it.
                bool val = (bool)System.Convert.ChangeType(value, typeof(bool));
                _jet32.Register.WriteBoolValue(_registerNo, _bitNo, val);
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public uint RegisterNo => _registerNo;
    }
}
