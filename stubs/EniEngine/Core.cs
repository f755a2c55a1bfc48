// Stand-in of the ENI engine's defaults, notification codes and XML value helpers (EcEniEngine,
// EcWin.EcEniEngineApp), written from the calls in part 014.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EcEniEngine
{
    public static class EcEniEngineDefaults
    {
        public static string AssemblyVersionString => typeof(EcEniEngineDefaults).Assembly.GetName().Version.ToString(3);
        public static bool IndentXmlFiles { get; set; }
        public static bool DisableCrc32Validation { get; set; }
        public static bool WriteVersionStringToEni { get; set; }
        public static bool EnableAutoRenamingDuplicateVariables { get; set; }
        public static Stream OpenFileStream(string file, FileMode mode) => new FileStream(file, mode);
    }

    /// <summary>Notification codes: below 200 debug, 200 info, 300 warning, 400 error.</summary>
    public enum EcEniEngineCode
    {
        INFO_LEVEL = 200,
        EInfEniWritten = 201,
        WARN_LEVEL = 300,
        ERROR_LEVEL = 400,
        EErrNoEsiEntryFoundInCache = 401,
        EErrNoSciEntryFoundInCache = 402,
        EErrInvalidTopology = 403,
    }

    public static class EcEniEngineCodeHelper
    {
        public static string GetName(EcEniEngineCode code)
        {
            switch (code)
            {
                case EcEniEngineCode.EInfEniWritten: return "ENI file '{0}' written.";
                case EcEniEngineCode.EErrNoEsiEntryFoundInCache: return "SubDevice {0}: no ESI entry found (VendorId 0x{1:x}, ProductCode 0x{2:x}, RevisionNo 0x{3:x}).";
                case EcEniEngineCode.EErrNoSciEntryFoundInCache: return "SubDevice {0}: no SCI entry '{4}' found (VendorId 0x{1:x}, ProductCode 0x{2:x}, RevisionNo 0x{3:x}).";
                case EcEniEngineCode.EErrInvalidTopology: return "Invalid topology: {0}";
                default: return "Unknown";
            }
        }
    }

    public enum EcEsiEngineCode { INFO_LEVEL = 200, WARN_LEVEL = 300, ERROR_LEVEL = 400, EErrParseEsi = 401 }

    public static class EcEsiEngineCodeHelper
    {
        public static string GetName(EcEsiEngineCode code) => code == EcEsiEngineCode.EErrParseEsi ? "Failed to parse ESI file '{0}': {1}" : "Unknown";
    }

    public static class InternalError
    {
        /// <summary>True (and logged) when the condition does not hold.</summary>
        public static bool AssertArgument(bool condition, string message)
        {
            if (!condition) EcResources.Logger.LogManager.GlobalLogger.LogMsg(EcResources.Logger.LogLevel.EError, message);
            return !condition;
        }
    }

    /// <summary>Number formats of ESI/EBI/ENI files: "#x1A" or "0x1A" hex, else decimal.</summary>
    public static class EcXmlUtility
    {
        public static uint? ParseHexIntB(string s)
        {
            s = s?.Trim();
            if (string.IsNullOrEmpty(s)) return null;
            if (s.StartsWith("#x", StringComparison.OrdinalIgnoreCase) || s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return uint.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint h) ? h : (uint?)null;
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long d) && d >= int.MinValue && d <= uint.MaxValue) return unchecked((uint)d);
            return null;
        }

        /// <summary>uint.MaxValue when the text is no number.</summary>
        public static uint ParseHexInt(string s) => ParseHexIntB(s) ?? uint.MaxValue;
        public static uint ParseUint(string s) => ParseHexInt(s);
        public static bool ParseBoolean(string s) => s != null && (s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));

        public static byte[] ParseHexBinary(string s)
        {
            s = new string((s ?? "").Where(Uri.IsHexDigit).ToArray());
            return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();
        }

        internal static string Hex(uint v, int digits = 8) => "#x" + v.ToString("x" + digits);
    }
}

namespace EcWin
{
    public static class EcEniEngineApp
    {
        public static string GetCmdLineVersionInfo(string tool) => tool + " (ENI engine " + EcEniEngine.EcEniEngineDefaults.AssemblyVersionString + ")";
    }
}
