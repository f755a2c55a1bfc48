using System;

namespace FenvoDor
{
    /// <summary>
    /// Exception for an invalid identifier.
    /// </summary>
    public class InvalidIdentifierException : ApplicationException
    {
        #region Properties

        /// <summary>
        /// The invalid identifier.
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// Position of the invalid character.
        /// </summary>
        public int InvalidCharPosition { get; private set; }

        #endregion

        #region Interface

        /// <summary>
        /// Creates the exception.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="identifier">The invalid identifier.</param>
        /// <param name="invalidCharPos">Position of the invalid character.</param>
        public InvalidIdentifierException(string message, string identifier, int invalidCharPos)
            : base(message)
        {
            // The position is not checked against the identifier, so it may be negative or past
            // its end. Bound it before indexing Identifier.
            Identifier = identifier;
            InvalidCharPosition = invalidCharPos;
        }

        #endregion
    }
}
