using System;
using JetBrains.Annotations;

namespace FenvoDor.Annotations
{
    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor.
    /// The format string should be in <see cref="string.Format(string,object[])"/>-like form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <param name="formatParameterName"> </param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            // Stores the name of the format-string parameter, not its value. The name must match a
            // parameter of the marked method or constructor.
            FormatParameterName = formatParameterName;
        }

        /// <summary>Gets the specified format parameter name.</summary>
        [UsedImplicitly]
        public string FormatParameterName { get; private set; }
    }
}
