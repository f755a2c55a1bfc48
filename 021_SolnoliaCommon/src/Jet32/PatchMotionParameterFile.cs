using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Solnolia.Common.Properties;

namespace Solnolia.Common.Jet32
{
    using Resources = Solnolia.Common.Properties.Resources;
    /// <summary>
    /// Patches a generated Motion.prm file by commenting out unsupported TcDrive assignments
    /// since PL version 1.10.19 generate a unsupported &amp;DRIVE for HC1:CMU by the Production Studio SW.
    /// </summary>
    public class PatchMotionParameterFile
    {
        public static readonly string WarningTemplate = Resources.WarningMsg_UnsupportedParametersRemoved;
        /// <summary>
        /// Versions at or above this one are left unpatched.
        /// </summary>
        private static readonly Version DevMgrNew = new Version(1, 3, 0, 10); // since FW21.49 (r57944)

        /// <summary>
        /// The third whitespace-separated token holds "major-datecode". For example, "1-10" gives
        /// major 1 and datecode 10, and 10 &lt; 11 makes it supported, while "1-11" is not. Unknown
        /// majors count as unsupported. A line with too few tokens or non-numeric parts throws, and
        /// that exception passes out of GetPatchedMotionParameterFile.
        /// </summary>
        private static bool IsSupported(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string[] deviceclass = parts[2].Split(new[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var majorVersion = Int32.Parse(deviceclass[0]);
            var datecode = Int32.Parse(deviceclass[1]);
            switch (majorVersion)
            {
                case 1: // CMU
                    return datecode < 11;
                case 2: // JVx900
                    return datecode < 5;
                case 3: // JVx900plus
                    return datecode < 8;
                case 4: // JX6
                    return datecode < 9;
                case 5: // JetTelnet
                    return datecode < 12;
                case 6: // HMxxxx
                    return datecode < 6;
                case 7: // CIP920
                    return datecode < 9;
                case 8: // MX6-Tube
                    return datecode < 9;
                case 9: // HC0
                    return datecode < 3;
                case 10: // HMxPro
                    return datecode < 5;
                case 11: // MX6-Board
                    return datecode < 16;
                case 12: // ILC450
                    return datecode < 10;
                default:
                    return false;
            }
        }

        private static Version GetDeviceManagerVersion(IJet32Adapter jet32)
        {
            // read dotnet version from special RPC class "DeviceManager" - since v1.1.0.12
            Version version = null;
            var devMgr = new Rpc.DeviceManager(jet32.RPC);
            try
            {
                version = devMgr.Version;
            }
            catch (Exception)
            {
                // read from register - since v1.2.0.2
                var ver = jet32.Register.ReadValue<Int32>(490000u);
                // Zero counts as no stored version and leaves version null. An exception from the
                // register read itself is not caught here.
                if (ver != 0)
                {
                    version = NumberUtilities.IntToVersion(ver);
                }
            }
            if (version == null)
            {
                // due to Issue #8496: [RemoteProcedure-Invocation:] This one error occurred when reading DeviceManager version 
                Trace.TraceError("ERROR: failed to read DeviceManager version");
            }
            return version;
        }

        public static FileInfo GetPatchedMotionParameterFile(FileInfo mcAxisParameterFile, IJet32Adapter jet32)
        {
            FileInfo fileInfo = null;
            if (mcAxisParameterFile != null && jet32.ConnectionParameter.ControllerInfo.Motion.EtherCAT.IsSupported)
            {
                var devMngr = GetDeviceManagerVersion(jet32);
                // An unknown (null) version skips patching, just as a new enough one does.
                if ((devMngr != null) && (devMngr.CompareTo(DevMgrNew) < 0))
                {
                    string device = jet32.ConnectionParameter.ControllerInfo.DisplayName;
                    Version osv = jet32.ConnectInfo.OsVersion;

                    bool isModified = false;

                    string[] file = File.ReadAllLines(mcAxisParameterFile.FullName);
                    for (int i = 0; i < file.Length; i++)
                    {
                        if (file[i].StartsWith("&DRIVE") && !IsSupported(file[i]))
                        {
                            // Both markers are six characters long, so the rest of the line keeps
                            // its columns; every "&DRIVE" in the line is replaced.
                            string line = file[i].Replace("&DRIVE", "#INFO ");
                            file[i] = $"{line} ### unsupported by {device} OS v{osv}";
                            isModified = true;
                        }
                    }
                    if (isModified)
                    {
                        // The copy is written next to the input with "_modified_" appended to the
                        // full name, replacing any earlier copy, and only when at least one line
                        // changed.
                        fileInfo = new FileInfo(mcAxisParameterFile.FullName + "_modified_");
                        File.WriteAllLines(fileInfo.FullName, file);
                    }
                }
            }
            return fileInfo;
        }
    }
}
