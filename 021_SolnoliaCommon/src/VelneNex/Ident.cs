/*
 * Keeps an identifier together with a 32-bit key packed from its length and up to three of its
 * characters. The constructors that take a name, SetIdent, Serialize and EndAppend all recompute
 * the key through CalcKey. Equality needs both the exact string and the key, and the hash combines
 * the same two, so equal idents hash alike. A name can also be built character by character with
 * Empty, Append and EndAppend.
 */
using System;
using System.IO;

namespace Solnolia.Common.VelneNex
{
    public class Ident 
    {
        private string _strIdent;
        private uint _dwIdentKey;
        
        public Ident()
        {
            
        }

        public Ident(string strIdent)
        {
            _strIdent = strIdent;
            CalcKey(strIdent);
        }

        public Ident(Ident vmEntry)
        {
            _strIdent = vmEntry._strIdent;
            CalcKey(_strIdent);
        }
        
        /// <summary>
        /// Only codes below 97 move, and they move up by 32: 'A' (65) gives 97, but '1' (49) gives
        /// 81 and '_' (95) gives 127.
        /// </summary>
        private static int Lower(int ch)
        {
            // characters from 'a' upwards stay, anything below is shifted by 'a' - 'A'
            if (ch >= 97)
                return ch;
            return ch + 97 - 65;
        }

        public string GetIdent()
        {
            return _strIdent;
        }

        public override string ToString()
        {
            return _strIdent;
        }
        
        public void SetIdent(string strIdent)
        {
            _strIdent = strIdent;
            CalcKey(strIdent);
        }

        /// <summary>
        /// Buffer for Append; null after EndAppend.
        /// </summary>
        private System.Text.StringBuilder _sbAppend;

        /// <summary>Clears the name (to "") before it is built with Append and EndAppend.</summary>
        public void Empty()
        {
            _sbAppend = new System.Text.StringBuilder();
            SetIdent(string.Empty);
        }

        /// <summary>
        /// Appending without a prior Empty starts a fresh buffer.
        /// </summary>
        public void Append(char ch)
        {
            (_sbAppend ??= new System.Text.StringBuilder()).Append(ch);
        }

        /// <summary>Takes the appended characters as the name.</summary>
        public void EndAppend()
        {
            SetIdent(_sbAppend?.ToString() ?? string.Empty);
            _sbAppend = null;
        }

        public static bool operator == (Ident strIdent1, Ident strIdent2)
        {

            if (ReferenceEquals(strIdent1, strIdent2))
                return true;
            else if ((strIdent1 is null) || (strIdent2 is null))
                return false;
            else
                return strIdent1.Equals(strIdent2);
        }
        
        public static bool operator != (Ident strIdent1, Ident strIdent2)
        {
            if (ReferenceEquals(strIdent1, strIdent2))
                return false;
            else if ((strIdent1 is null) || (strIdent2 is null))
                return true;
            else
                return !strIdent1.Equals(strIdent2);
        }

        /// <summary>
        /// The low byte holds the length. A name of three or more characters adds its last one at
        /// bits 8-15, two or more adds the second at bits 16-23, and any non-empty name adds the
        /// first at bits 24-31. The bLast and bMid flags carry the chain on, since after the first
        /// OR the key no longer equals 2 or 1. For example, "Ab" gives 2 | 98&lt;&lt;16 |
        /// 97&lt;&lt;24 = 0x61620002.
        /// </summary>
        void CalcKey(string strIdent)
        {
            var nLen = strIdent.Length;
            // The post-decrement leaves nLen at the last character's index.
            _dwIdentKey = (uint)nLen--;

            bool bLast = false;
            bool bMid = false;
            if (_dwIdentKey >= 3)
            {
                var ch = strIdent[nLen];
                _dwIdentKey |= (uint)(Lower(ch) << 8);
                bLast = true;
            }
            if (_dwIdentKey == 2 || bLast)
            {
                var ch = strIdent[1];
                _dwIdentKey |= (uint)(Lower(ch) << 16);
                bMid = true;
            }
            if (_dwIdentKey == 1 || bMid)
            {
                var ch = strIdent[0];
                _dwIdentKey |= (uint)(Lower(ch) << 24);
            }
        }

        public void Serialize(BinaryReader binReader)
        {
            var strIdent = new CString();
            strIdent.Serialize(binReader);
            _strIdent = strIdent.GetString;
            CalcKey(_strIdent);
        }

        protected bool Equals(Ident other)
        {
            // Ordinal and case-sensitive: "ab" and "AB" share a key yet are not equal.
            return string.Equals(_strIdent, other._strIdent) && _dwIdentKey == other._dwIdentKey;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((Ident) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((_strIdent != null ? _strIdent.GetHashCode() : 0) * 397) ^ (int) _dwIdentKey;
            }
        }
    }
}
