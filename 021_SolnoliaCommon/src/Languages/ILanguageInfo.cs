using System.Collections.Generic;

namespace Solnolia.Common.Languages
{
    /// <summary>
    /// Provides language dependent informations like keywords, operators or snippets
    /// </summary>
    public interface ILanguageInfo
    {
        /// <summary>
        /// Concrete List&lt;string&gt; rather than a read-only type, so the returned lists can be
        /// modified through this contract.
        /// </summary>
        List<string> Functions { get; }
        List<string> Keywords { get; }
        List<string> Snippets { get; }
        List<string> Directives { get; }
        List<string> BoolOperators { get; }
        List<string> NumericOperators { get; }
        List<string> FundamentalTypes { get; }
        List<string> Constants { get; }
        List<string> BuiltInMacros { get; }
    }

    /// <summary>
    /// Enum of available languages
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// STX-Language
        /// </summary>
        Stx = 0,
        // Names the editor (010) asks by; STX is the one language whose lists exist
        REAL_TIME_STX = Stx, ST_IEC_61131 = Stx, IEC_ST = Stx, eScript = Stx
    }
}
