namespace Solnolia.Common
{
  public class IDHelper
  {
    /// <summary>
    /// Checks whether the string is a valid ID.
    /// </summary>
    /// <param name="strID">project String.</param>
    /// <param name="nInvalidCharPos">position on the string that is invalid.</param>
    /// <returns>true if valid else false</returns>
    public static bool IsValidProjectOrFileName(string strID, out int nInvalidCharPos)
    {
      // Project and file names may start with a digit. Pubsub names and identifiers must start
      // with a letter or '_'.
      return IsValidString(strID, IsLetterOrDigit, out nInvalidCharPos);
    }

    /// <summary>
    /// Checks whether the string is a valid pubsub name.
    /// </summary>
    /// <param name="strID">string to be checked.</param>
    /// <param name="nInvalidCharPos">position on the string that is invalid.</param>
    /// <returns>true if valid else false</returns>
    public static bool IsValidPubSubName(string strID, out int nInvalidCharPos)
    {
      return IsValidString(strID, IsLetter, out nInvalidCharPos);
    }

    public static bool IsIdentifier(string strID, out int nInvalidCharPos, bool complexIdentifier = false)
    {
      return IsValidString(strID, IsLetter, out nInvalidCharPos, complexIdentifier);
    }

    /// <summary>
    /// After the first character, only ASCII letters, digits and '_' are allowed, plus '.', '[' and
    /// ']' for complex identifiers. nInvalidCharPos is -1 on success and for null or empty input.
    /// Otherwise it is the first bad index; "a.b" without complexIdentifier gives 1.
    /// </summary>
    private static bool IsValidString(string strID, System.Predicate<char> isValidFirstChar, out int nInvalidCharPos, bool complexIdentifier = false)
    {
      if (string.IsNullOrEmpty(strID))
      {
        nInvalidCharPos = -1; //reset
        return false;
      }

      int nCount = 0;
      int nStrLen = strID.Length;
      nInvalidCharPos = -1; //reset
      bool bOK = isValidFirstChar(strID[0]) || (strID[0] == '_' && strID.Length > 1);

      if (bOK && nStrLen > 1)
      {
        do 
        {
          nCount++;
          char ch = strID[nCount];
          if (!IsLetterOrDigit(ch) && ch != '_')
          {
            if (complexIdentifier)
            {
              if (ch == '.' || ch == '[' || ch == ']')
              {
                // In a do-while, continue jumps to the loop condition, so scanning goes on.
                continue;
              }
            }
            bOK = false;
            break;
          }
        } while (nCount + 1 < nStrLen);
      }

      if (!bOK)
        nInvalidCharPos = nCount;

      return bOK;
    }

    public static bool IsLetter(char ch)
    {
      return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z');
    }

    public static bool IsLetterOrDigit(char ch)
    {
      return IsLetter(ch) || (ch >= '0' && ch <= '9');
    }
  }
}
