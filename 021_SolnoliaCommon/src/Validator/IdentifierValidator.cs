/*
 * Accepts a string only if it starts with a letter or underscore, continues with letters, digits
 * or underscores, and has at most maxLen characters. A null string fails.
 */
using System.Text.RegularExpressions;

namespace Solnolia.Common.Validator
{
    public class IdentifierValidator
    {
        private static readonly Regex IdentifierRegex = new Regex(@"^[a-zA-Z_][a-zA-Z0-9_]*$");

        public static bool IsValid(string identifier, int maxLen = 255)
        {
            if (identifier == null)
                return false;

            if (identifier.Trim().Length > maxLen)
                return false;

            return IdentifierRegex.IsMatch(identifier);
        }
    }
}
