/*
 * Gives COM callers .NET regular expressions for checking a pattern, listing matches and replacing
 * text. Matches come back as one string in which each match is written as index|length followed by
 * @.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Solnolia.Interop.RegEx
{
    [ComVisible(true)]
    [Guid("AE9D4503-0B51-41E9-B6B3-19C218804364")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegExHelper : IRegExHelper
    {
        public bool CheckExpression(string strRegEx, out string strError)
        {
            try
            {
                // The pattern is compiled only to see whether it is valid. An invalid pattern
                // throws ArgumentException, whose message is returned through strError.
                new Regex(strRegEx);
                strError = String.Empty;
                return true;
            }
            catch (ArgumentException ae)
            {
                strError = ae.Message;
                return false;
            }
        }

        public string MatchExpression(string strRegEx, string strText, bool bIgnoreCase)
        {
            StringBuilder sb = new StringBuilder();

            var matches = Regex.Matches(strText, strRegEx,
                bIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

            foreach (Match match in matches)
            {
                // Example: pattern ab in xabyab gives 1|2@4|2@. Input with no match gives an empty
                // string.
                sb.Append(match.Index.ToString() + "|" + match.Length.ToString() + "@");
            }

            return sb.ToString();
        }

        public string MatchReplaceExpression(string strRegEx, string strReplace, string strText, out string strNewLine, bool bIgnoreCase)
        {
            StringBuilder sb = new StringBuilder();

            foreach (Match match in Regex.Matches(strText, strRegEx,
                bIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None))
            {
                sb.Append(match.Index.ToString() + "|" + match.Length.ToString() + "@");
            }

            // The match list describes the original strText, while strNewLine receives the text
            // after every match has been replaced.
            strNewLine = Regex.Replace(strText, strRegEx, strReplace,
                bIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

            return sb.ToString();
        }

    }
}
