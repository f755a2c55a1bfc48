/*
 * Defines a named method entry with a changeable numeric ID and a fixed size of 3, which VMBlock
 * adds once per entry when sizing a block. It also defines a small holder that pairs a double
 * constant with an optional replacement string.
 */
using System;

namespace Solnolia.Common.VelneNex
{
    public class VMEntry : Ident
    {
        private int _nID;

        public VMEntry(string strMethod, int nID) : base(strMethod)
        {
            _nID = nID;
        }

        public VMEntry(VMEntry other) : base(other)
        {
            _nID = other._nID;
        }

        public int GetID()
        {
            return _nID;
        }

        public void SetID(int nID)
        {
            _nID = nID;
        }

        public int GetSize()
        {
            return 3;
        }
    }

    public class DefaultString
    {
        private readonly string _defaultString;
        private readonly double _dConst;

        /// <summary>
        /// The 0.0f default is a float literal widened to double.
        /// </summary>
        public DefaultString(double dValue = 0.0f, string lpszReplace = null)
        {
            _defaultString = lpszReplace;
            _dConst = dValue;
        }

        /// <summary>
        /// Compares within a tolerance of 0.001 rather than exactly, so 1.0005 matches a constant
        /// of 1.0. A null holder never matches, which makes != true for null.
        /// </summary>
        public static bool operator ==(DefaultString dString, double dValue)
        {
            return (object)dString != null && Math.Abs(dString._dConst - dValue) < 0.001;
        }
        public static bool operator !=(DefaultString dString, double dValue)
        {
            return !(dString == dValue);
        }

        protected bool Equals(DefaultString other)
        {
            // Unlike the double operator, this compares the constant exactly and also requires
            // equal strings.
            return string.Equals(_defaultString, other._defaultString) && _dConst.Equals(other._dConst);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((DefaultString)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((_defaultString != null ? _defaultString.GetHashCode() : 0) * 397) ^ _dConst.GetHashCode();
            }
        }

        public string GetDefaultString()
        {
            return _defaultString;
        }
    }
}
