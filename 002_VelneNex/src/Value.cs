/*
 * Holds a constant in several forms at once: an int, an unsigned int, a double, a string and a
 * byte list. Each constructor sets one form after Clear. Serialize loads the string, bytes, double
 * and int from a stream, and the == operator and Equals compare values by different rules.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VelneNex
{
    public class Value
    {
        public int _lValue; // Signed 32-bit

        public uint _uValue; // Unsigned 32-bit

        public double _dValue; // Double precision value

        public string _strValue; // String value

        public List<byte> _arrValue; // Array of bytes

        public Value()
        {
            Clear();
        }

        public Value(int lValue)
        {
            Clear();
            _lValue = lValue;
        }

        public Value(double dValue)
        {
            Clear();
            _dValue = dValue;
        }

        public Value(string strValue)
        {
            Clear();
            _strValue = strValue;
        }

        /// <summary>
        /// Resets the int and double to 0 and the string to empty, and empties the byte list in
        /// place if there is one; _uValue is left unchanged.
        /// </summary>
        public void Clear()
        {
            if (_arrValue != null)
            {
                _arrValue.Clear();
            }

            _strValue = string.Empty;
            _dValue = 0;
            _lValue = 0;
        }

        /// <summary>
        /// Reads, in order, a CString, a CByteArray, a double and an Int32. The byte list is
        /// replaced by a new one, and _uValue is not read.
        /// </summary>
        public void Serialize(BinaryReader binReader)
        {
            CString strClass = new CString();
            strClass.Serialize(binReader);

            _strValue = strClass.GetString;

            CByteArray arrBytes = new CByteArray();
            arrBytes.Serialize(binReader);

            _arrValue = new List<byte>(arrBytes.GetByteArray);

            _dValue = binReader.ReadDouble();
            _lValue = binReader.ReadInt32();
        }

        /// <summary>
        /// Compares the double within 1e-6, the int and the string, and ignores _uValue and the
        /// bytes. Two nulls are equal, and a single null is not.
        /// </summary>
        public static bool operator ==(Value val1, Value val2)
        {
            if (ReferenceEquals(val1, val2))
                return true;

            if (ReferenceEquals(val1, null) || ReferenceEquals(val2, null))
                return false;

            return Math.Abs(val1._dValue - val2._dValue) < 1e-6 && val1._lValue == val2._lValue && val1._strValue == val2._strValue;
        }

        public static bool operator !=(Value val1, Value val2)
        {
            if (ReferenceEquals(val1, val2))
                return false;

            if (ReferenceEquals(val1, null) || ReferenceEquals(val2, null))
                return true;

            return Math.Abs(val1._dValue - val2._dValue) > 1e-6 || val1._lValue != val2._lValue || val1._strValue != val2._strValue;
        }

        /// <summary>
        /// Unlike ==, needs an exactly equal double, equal _uValue and the very same byte list
        /// object, since List&lt;byte&gt; equality is by reference.
        /// </summary>
        protected bool Equals(Value other)
        {
            return _lValue == other._lValue && _uValue == other._uValue && _dValue.Equals(other._dValue) &&
                string.Equals(_strValue, other._strValue) && Equals(_arrValue, other._arrValue);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals((Value)obj);
        }

        /// <summary>
        /// Mixes the fields that Equals compares, using the list's reference hash, so values that
        /// are Equals give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = _lValue;
                hashCode = (hashCode * 397) ^ (int)_uValue;
                hashCode = (hashCode * 397) ^ _dValue.GetHashCode();
                hashCode = (hashCode * 397) ^ (_strValue != null ? _strValue.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_arrValue != null ? _arrValue.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
