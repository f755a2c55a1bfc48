/*
 * Every list is created empty with the object and has no setter, so none is ever null, and a
 * language class fills them with Add rather than by assigning new lists.
 */
using System.Collections.Generic;

namespace Solnolia.Common.Languages
{
    /// <summary>The word lists of a programming language, filled by its language class.</summary>
    public class LanguageInfo : ILanguageInfo
    {
        public List<string> Functions { get; } = new List<string>();
        public List<string> Keywords { get; } = new List<string>();
        public List<string> Snippets { get; } = new List<string>();
        public List<string> Directives { get; } = new List<string>();
        public List<string> BoolOperators { get; } = new List<string>();
        public List<string> NumericOperators { get; } = new List<string>();
        public List<string> FundamentalTypes { get; } = new List<string>();
        public List<string> Constants { get; } = new List<string>();
        public List<string> BuiltInMacros { get; } = new List<string>();
    }
}
