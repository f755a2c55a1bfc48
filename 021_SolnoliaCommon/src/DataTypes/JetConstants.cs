/*
 * Holds shared string constants: names that begin with MC-, a timing drum label, and module family
 * identifiers, so callers can compare against one definition instead of repeating literals.
 */
namespace Solnolia.Common.DataTypes
{
    public class JetConstants
    {
        /// <summary>
        /// Checking a name's start against this prefix matches MC_Geo through MC_Virtual and every
        /// ModuleFamily_MC_ value except ModuleFamily_MC_MultipleAxis, whose text has no prefix.
        /// </summary>
        public const string MC_Prefix = "MC-";

        public const string MC_Geo = "MC-Geo";
        public const string MC_Tec = "MC-Tec";
        public const string MC_Global = "MC-Global";
        public const string MC_Virtual = "MC-Virtual";

        public const string TimingDrum = "Timing Drum";

        public const string ModuleFamily_JM2xx = "JM2xx";
        public const string ModuleFamily_MC_JM2xx = "MC-JM2xx";
        public const string ModuleFamily_MC_JX3SV1 = "MC-JX3SV1";
        public const string ModuleFamily_JX3 = "JX3";
        public const string ModuleFamily_MC_Virt = "MC-VirtualAxis";
        public const string ModuleFamily_MC_Shadow = "MC-ShadowAxis";
        public const string ModuleFamily_MC_External = "MC-ExternalAxis";
        public const string ModuleFamily_MC_ExternalJX2 = "MC-ExternalAxisJX2";
        /// <summary>
        /// This has the same text as MC_Geo, and ModuleFamily_MC_Global equals MC_Global, so either
        /// constant of a pair matches the same name.
        /// </summary>
        public const string ModuleFamily_MC_Geo = "MC-Geo";
        public const string ModuleFamily_MC_Techno = "MC-Techno";
        public const string ModuleFamily_MC_Global = "MC-Global";
        public const string ModuleFamily_MC_JM3xx = "MC-JM3xx";
        public const string ModuleFamily_MC_JM5xx = "MC-JM5xx";
        public const string ModuleFamily_MC_JM1xxx = "MC-JM1xxx";
        public const string ModuleFamily_MC_JM3xxx = "MC-JM3xxx";
        public const string ModuleFamily_MC_JMX15xxx = "MC-JMX15xxx";
        public const string ModuleFamily_MC_JMxxxx = "MC-JMxxxx";
        public const string ModuleFamily_MC_MultipleAxis = "MultipleAxis";
        public const string ModuleFamily_MC_ANG = "MC-ANG";
        public const string ModuleFamily_BNEC = "BNEC";

        /// <summary>
        /// Both Workaround values are exactly the texts of ModuleFamily_MC_JM3xx and
        /// ModuleFamily_MC_JM3xxx, so comparisons against either set give identical results.
        /// </summary>
        public const string Workaround_ModuleFamily_MC_JM3xx = "MC-JM3xx";
        public const string Workaround_ModuleFamily_MC_JM3xxx = "MC-JM3xxx";

        public const string MCX = "MCX";
    }
}
