/*
 * Holds an MCX version together with the motion API version that McxConstants derives from it
 * during construction.
 */
using Solnolia.Motion.Interfaces;
using System;

namespace Solnolia.Motion
{
    public class McxInfo : IMcxInfo
    {
        public McxInfo(Version mcxVersion)
        {
            Version = mcxVersion;
            ApiVersion = McxConstants.GetMotionApiVersion(mcxVersion);
        }

        public Version Version { get; }
        public Version ApiVersion { get; }

        /// <summary>
        /// Reference API versions with only the major number set, for example 2.0.0.0.
        /// </summary>
        public static readonly Version MCX_API_V1x = new Version(1, 0, 0, 0);
        public static readonly Version MCX_API_V2x = new Version(2, 0, 0, 0);
        public static readonly Version MCX_API_V3x = new Version(3, 0, 0, 0);
    }
}
