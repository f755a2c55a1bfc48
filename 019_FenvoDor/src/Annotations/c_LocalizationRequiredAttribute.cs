using System;
using JetBrains.Annotations;

namespace FenvoDor.Annotations
{
    /// <summary>
    /// Indicates that the marked symbol must be localized or not.
    /// </summary>
    /// <example>
    /// <code>
    /// [LocalizationRequired] public class Foo {
    ///   private string str = "my string"; // Warning: Localizable string
    /// }
    /// </code>
    /// </example>
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class with true.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        public LocalizationRequiredAttribute(bool required)
        {
            // Set only here, because the private setter keeps the value fixed after construction.
            Required = required;
        }

        #endregion

        #region Properties

        /// <summary>Gets a value indicating whether required.</summary>
        [UsedImplicitly]
        public bool Required { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Equality depends only on Required. Any two instances with the same flag compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var attribute = obj as LocalizationRequiredAttribute;
            return attribute != null && attribute.Required == Required;
        }

        public override int GetHashCode()
        {
            // Attribute.GetHashCode is computed from field values, so instances that are equal
            // here also hash alike.
            return base.GetHashCode();
        }

        #endregion
    }
}
