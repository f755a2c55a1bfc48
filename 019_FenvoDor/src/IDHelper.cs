/*
 * Checks whether names consist of ASCII letters, digits and underscores, with a stricter rule for
 * the first character, and reports where the check failed.
 */
namespace FenvoDor
{
  using System;

  /// <summary>
  /// This class checks names and identifiers for valid characters
  /// </summary>
  public class IDHelper
  {
    public static bool IsValidProjectOrFileName(string strID, out int nInvalidCharPos)
    {
      return IsValidString(strID, IsLetterOrDigit, out nInvalidCharPos);
    }

    public static bool IsValidPubSubName(string strID, out int nInvalidCharPos)
    {
      return IsValidString(strID, IsLetter, out nInvalidCharPos);
    }

    public static bool IsIdentifier(string strID, out int nInvalidCharPos)
    {
      return IsValidString(strID, IsLetter, out nInvalidCharPos);
    }

    private static bool IsValidString(string strID, Predicate<char> isValidFirstChar, out int nInvalidCharPos)
    {
      if (string.IsNullOrEmpty(strID))
      {
        nInvalidCharPos = -1;
        return false;
      }
      
      int i = 0;
      int nLength = strID.Length;
      nInvalidCharPos = -1;

      // The first character passes if the given predicate accepts it or if it is an underscore
      // followed by more text, so "_" alone fails with position 0.
      bool IsValid = (isValidFirstChar(strID[0]) || (strID[0] == '_' && strID.Length > 1));
      // there has to be at least one character
      if (IsValid && nLength > 1)
      {
        do
        {
          i++;
          char ch = strID[i];
          if (!IsLetterOrDigit(ch) && ch != '_')
          {
            IsValid = false;
            break;
          }
        }
        while (i + 1 < nLength);
      }
      if (!IsValid)
      {
        // i is still 0 when the first character failed, otherwise it is the index of the first bad
        // later character, e.g. "ab-c" stops at i = 2; on success the position stays -1.
        nInvalidCharPos = i;
      }
      return IsValid;
    }

    public static bool IsLetter(char ch)
    {
      return ((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z'));
    }

    public static bool IsLetterOrDigit(char ch)
    {
      return IsLetter(ch) || ((ch >= '0') && (ch <= '9'));
    }
  }
}
