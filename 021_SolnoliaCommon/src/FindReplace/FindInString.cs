/*
 * Searches text for a term with optional case folding and whole-word matching, and extracts the
 * run of ASCII letters and digits around a given index; both methods are static and keep no state.
 */
using System.Text.RegularExpressions;

namespace Solnolia.Common.FindReplace
{
    public class FindInString
    {
        public static int FindConditional(string inString, string what, bool matchCase, bool wholeWords, bool useRegEx, int fromPosition = 0)
        {
            // Everything before fromPosition is cut off, so the returned index counts from
            // fromPosition and not from the start of the caller's string: finding "c" in "abcabc"
            // from 3 gives 2, not 5.
            inString = inString.Substring(fromPosition);

            // casing
            if (matchCase == false)
            {
                inString = inString.ToLower();
                what = what.ToLower();
            }

            // whole words
            if (wholeWords)
            {
                // The lookarounds reject a hit that touches a word character on either side, and
                // Regex.Escape makes the search term match literally.
                var pattern = "(?<!\\w)" +
                              Regex.Escape(what) +
                              "(?!\\w)";
                var result = Regex.Match(inString, pattern);
                if (result.Success == false)
                {
                    return -1;
                }
                return result.Index;
            }

            return inString.IndexOf(what, System.StringComparison.Ordinal);
        }

        public static string WholeWordAtPosition(string inString, int position)
        {
            if (string.IsNullOrEmpty(inString))
            {
                return string.Empty;
            }

            int startIndex = -1;
            int endIndex = 0;
            for (int i = 0; i < inString.Length; i++)
            {
                if (i < position)
                {
                    if (!Regex.IsMatch(inString[i].ToString(), "^[a-zA-Z0-9]+$"))
                    {
                        startIndex = i;
                    }
                }
                else
                {
                    if (!Regex.IsMatch(inString[i].ToString(), "^[a-zA-Z0-9]+$"))
                    {
                        endIndex = i - 1;
                        break;
                    }
                }

                if (i == inString.Length - 1)
                {
                    endIndex = i;
                }
            }

            // startIndex is the last separator before position and endIndex the last letter or
            // digit from position on: for "ab cd" at 4 this gives start 2, end 4 and "cd", while
            // at 2, the space, it gives start -1, end 1 and "ab".
            return inString.Substring(startIndex + 1, endIndex - startIndex);
        }
    }
}
