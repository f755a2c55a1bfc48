/*
 * Classifies a path by its extension text, ignoring case: a .wsw or .wsp ending, '.stx' within the
 * last six characters, or '.zsxof' or '.sxof' anywhere.
 */
using System;
using System.Linq;

namespace Solnolia.Common.Workspace.Files
{
    public class Files
    {
        public static bool IsJetSymFile(string pathFile)
        {           
            return (pathFile.ToLower().EndsWith(".wsw") || pathFile.ToLower().EndsWith(".wsp") || pathFile.Substring(Math.Max(0, pathFile.Length - 6)).ToLower().Contains(".stx") || pathFile.ToLower().Contains(".zsxof") || pathFile.ToLower().Contains(".sxof"));
        }
    }
}
