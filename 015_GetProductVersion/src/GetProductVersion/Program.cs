/*
 * Reads the product version embedded in an executable and writes it, with no trailing newline, to
 * IS.verinfo inside a build directory. Missing arguments, a missing executable or a missing
 * directory end the program silently, creating no file.
 */
using System.IO;
using System.Diagnostics;
using ProductVersionInfo;

namespace GetProductVersion
{
    class Program
    {

        static void Main(string[] args)
        {
            // Parameter 0: installer build directory, 
            // Parameter 1: Filename of product Files executable
            if (args == null || args.Length < 2)
                return;

            string buildDir = args[0];
            string fileName = args[1];

            if (File.Exists(fileName) == false)
                return;

            if (Directory.Exists(buildDir) == false)
                return;

            FileVersionInfo myFileVersionInfo;
            myFileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);

            // StreamWriter creates or overwrites IS.verinfo, so each run replaces any earlier
            // value.
            using (StreamWriter outfile = new StreamWriter(System.IO.Path.Combine(buildDir, "IS.verinfo")))
            {
                outfile.Write(myFileVersionInfo.ProductVersion);
            }
        }
    }
}
