/*
 * Holds one register's details for a view row: the constructor stores six values in readonly
 * fields, and callers read them back all at once through GetRegisterRow or one at a time through
 * the getter-only properties.
 */
namespace FenvoDor.ViewClasses
{
    public class RegisterRow
    {
        /// <summary>
        /// The class does not check this index, so zero or negative values are kept as given.
        /// </summary>
        private readonly int _nRow;
        private readonly uint _nRegister;
        private readonly string _strDisplay;
        private readonly string _strType;
        private readonly Solnolia.Common.Hardware.RegisterValues _values;
        private readonly bool _bReadOnly;

        public RegisterRow
        (
           int nRow,
           string strDisplay,
           string strType,
           uint nRegister,
           Solnolia.Common.Hardware.RegisterValues values,
           bool bReadOnly
        )
        {
            _nRow  = nRow;
            _nRegister = nRegister;
            _strDisplay = strDisplay;
            _strType = strType;
            _values = values;
            _bReadOnly = bReadOnly;
        }

        /// <summary>
        /// Hands back every stored value in the same order as the constructor's parameters, so a
        /// caller can unpack a whole row in one call.
        /// </summary>
        public void GetRegisterRow(out int nRow, out string strDisplay, out string strType, out uint nRegister, out Solnolia.Common.Hardware.RegisterValues values, out bool bReadOnly)
        {
            nRow = _nRow;
            nRegister = _nRegister;
            strDisplay = _strDisplay;
            strType = _strType;
            values = _values;
            bReadOnly = _bReadOnly;
        }

        public int Row { get { return _nRow; } }
        public uint Register { get { return _nRegister; } }
        public string Display { get { return _strDisplay; } }
        public string Type { get { return _strType; } }
        public Solnolia.Common.Hardware.RegisterValues Values { get { return _values; } }
        public bool ReadOnly { get { return _bReadOnly; } }
    }
}
