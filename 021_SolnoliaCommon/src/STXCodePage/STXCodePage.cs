using System.Linq;
using System.Text;

namespace Solnolia.Common.STXCodePage
{
    /// <summary>
    /// Text conversion for STX strings: the controller keeps strings as 8-bit ANSI characters
    /// (code page 1252), which arrive here one byte per char.
    /// </summary>
    public static class STXCodePage
    {
        private const int AnsiCodePage = 1252;

        /// <summary>Decodes a string of ANSI bytes (one byte per char) to Unicode.</summary>
        public static string ASCIIString2Unicode(string ansiString)
        {
            if (string.IsNullOrEmpty(ansiString) || ansiString.Any(c => c > 0xFF))
                return ansiString;
            byte[] bytes = ansiString.Select(c => (byte)c).ToArray();
            return Encoding.GetEncoding(AnsiCodePage).GetString(bytes);
        }
    }
}
