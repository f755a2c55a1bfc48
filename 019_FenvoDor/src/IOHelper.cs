/*
 * Reads input and output port counts from a semicolon-separated ID such as "DI8;DO4", which gives
 * 8 inputs and 4 outputs.
 */
using System;

namespace FenvoDor
{
    public class IOHelper
    {
        public static bool IsIOModule(string strMDIWindowID, ref int nInputPorts, ref int nOutputPorts)
        {
            // IDs shorter than three characters reset both counts and return false; any longer ID
            // returns true even if no segment matches, leaving the counts as passed in.
            if (string.IsNullOrEmpty(strMDIWindowID) || strMDIWindowID.Length < 3)
            {
                nInputPorts = 0;
                nOutputPorts = 0;
                return false;
            }
           
            string[] arrIOs = strMDIWindowID.Split(';');
            int nIOs = arrIOs.Length;
            for (int i = 0; i < nIOs; i++)
            {
                if (arrIOs[i].Length < 2)
                    continue;

                string strIO = arrIOs[i].Substring(0, 2);
                if (strIO == "DI" || strIO == "DO" || strIO == "AI" || strIO == "AO" || strIO == "AD" || strIO == "DA")
                {
                    string strPorts = arrIOs[i].Substring(2);
                    int nPorts;
                    if (!int.TryParse(strPorts, out nPorts))
                        continue;
                    // The second letter picks the side: DI and AI count as inputs, while DO, AO,
                    // AD and DA count as outputs; a later matching segment overwrites an earlier
                    // one.
                    if (strIO[1] == 'I')
                    {
                        // The text after the prefix must be an integer. "DIx" is skipped,
                        // and a bare "DI" is skipped too, because an empty string
                        // does not parse.
                        nInputPorts = nPorts;
                    }
                    else
                    {
                        nOutputPorts = nPorts;
                    }
                }
            }
            return true;
        }
    }
}
