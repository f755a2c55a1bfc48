namespace FenvoDor
{
    /// <summary>
    /// Class containing information about an IO (symbol name, comment,...)
    /// </summary>
    public class IOInfo
    {
        #region Properties

        /// <summary>
        /// Checks, if the IO is an input or an output.
        /// </summary>
        public bool IsInput { get; set; }

        /// <summary>
        /// Name of the symbol.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Comment for the symbol.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Address of the symbol, if it is in a symbolic table.
        /// </summary>
        public int Address { get; set; }

        #endregion

        /// <summary>
        /// Constructor for the IOInfo class.
        /// </summary>
        /// <param name="isInput">Is the IO an input or output?</param>
        /// <param name="name">Name of the symbol.</param>
        /// <param name="strComment">Comment of the symbol.</param>
        /// <param name="address">Address of the symbol, if the symbol is included in a symbol table.</param>
        public IOInfo(bool isInput, string name, string strComment, int address)
        {
            // Stores the values unchanged with no null or range check, so Name and Comment may be
            // null and Address holds whatever the caller passed, even for a symbol outside any
            // symbol table.
            IsInput = isInput;
            Name = name;
            Comment = strComment;
            Address = address;
        }
    }
}
