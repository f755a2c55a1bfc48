using System;

namespace Solnolia.Controls.Annotations
{
    /// <summary>
	///   Indicates that marked element should be localized or not.
	/// </summary>
	/// <example><code>
	/// [LocalizationRequiredAttribute(true)]
	/// public class Foo {
	///   private string str = "my string"; // Warning: Localizable string
	/// }
	/// </code></example>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// The parameterless form means localization is required, the same as passing true.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true) { }

        /// <param name="required"><c>true</c> if a element should be localized; otherwise, <c>false</c>.</param>
        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        /// <returns>
        /// <c>true</c> if a element should be localized; otherwise, <c>false</c>.
        /// </returns>
        [UsedImplicitly]
        public bool Required { get; private set; }

        /// <summary>
        /// Two instances are equal only when both are this attribute type with the same Required
        /// flag; an instance of another type or null gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            LocalizationRequiredAttribute attribute = obj as LocalizationRequiredAttribute;
            return attribute != null && attribute.Required == Required;
        }

        public override int GetHashCode()
        {
            // Hashing is left to the base attribute, so equal Required values can give different
            // hashes; Equals and GetHashCode need to change together if the attribute is ever used
            // as a dictionary key.
            return base.GetHashCode();
        }
    }

    /// <summary>
	///   This attribute is intended to mark publicly available API
	///   which should not be removed and so it is treated as used.
	/// </summary>
	[MeansImplicitUse]
    public sealed class PublicAPIAttribute : Attribute
    {
        public PublicAPIAttribute() { }

        /// <summary>
        /// The comment text is accepted only for readability at the usage site and is not stored,
        /// so it cannot be read back through reflection.
        /// </summary>
        public PublicAPIAttribute(string comment)
        {
        }
    }

    /// <summary>
	///   Indicates that the value passed as the marked parameter is handled
	///   completely within the call of the method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
        public InstantHandleAttribute() { }
    }

    /// <summary>
	/// Indicates that a method does not make any observable state changes.
	/// The same as <see cref="System.Diagnostics.Contracts.PureAttribute"/>.
	/// </summary>
	/// <example><code>[Pure] private int Multiply(int x, int y) { return x * y; }</code></example>
	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
    }

    /// <summary>
	///   Indicates that the marked method builds string by format pattern and (optional) arguments.
	///   Parameter, which contains format string, should be given in constructor. The format string
	///   should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form.
	/// </summary>
	/// <example><code>
	/// [StringFormatMethod("message")]
	/// public void ShowError(string message, params object[] args) { /* do something */ }
	/// public void Test() {
	///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
	/// }
	/// </code></example>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <param name="formatParameterName">
        /// Specifies which parameter of an annotated method should be treated as format-string
        /// </param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            FormatParameterName = formatParameterName;
        }

        /// <returns>
        /// The format string parameter name.
        /// </returns>
        [UsedImplicitly]
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
	///   Indicates that the function argument should be string literal and match one
	///   of the parameters of the caller function. For example, ReSharper annotates
	///   the parameter of <see cref="ArgumentNullException"/>.
	/// </summary>
	/// <example><code>
	/// public void Foo(string param) {
	///   if (param == null)
	///     throw new ArgumentNullException("par"); // Warning: Cannot resolve symbol
	/// }
	/// </code></example>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        public InvokerParameterNameAttribute() { }
    }

    /// <summary>
	///   Indicates that the marked attribute may only be applied to types
	///   derived from the given base type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        public BaseTypeRequiredAttribute(Type baseType)
        {
            // A single base type is wrapped in a one-element array; because AllowMultiple is true,
            // several required bases are expressed by applying the attribute several times, not
            // through this array.
            this.BaseTypes = new[] { baseType };
        }

        /// <returns>
        /// Names of the required base types.
        /// </returns>
        public Type[] BaseTypes { get; private set; }
    }

    /// <summary>
	/// ASP.NET MVC attribute. Indicates that a parameter or a method is a view specified by its name.
	/// IntelliSense and the Code Analysis provide appropriate suggestions.
	/// </summary>
	/// <example><code>
	/// [ActionResult]
	/// public ActionResult List() { return View("List"); }
	/// <br/>
	/// // `Html.RenderPartial("List(", ...)` - code completion and navigation is available,
	/// // and a warning is issued if the specified view doesn't exist
	/// </code></example>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    { }

    /// <summary>
	/// ASP.NET MVC attribute. Indicates that a parameter or a method is a master view specified by its name.
	/// IntelliSense and the Code Analysis provide appropriate suggestions.
	/// </summary>
	/// <example><code>
	/// [MasterAction]
	/// public ActionResult List() { return View("List"); }
	/// <br/>
	/// // `Html.RenderPartial("List", masterName:"Sample" ...)` - code completion and navigation is available,
	/// // and a warning is issued if the master view is not found
	/// </code></example>
	[AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute { }

    /// <summary>
	/// ASP.NET MVC attribute. When applied to a parameter of an attribute,
	/// indicates that this parameter is an MVC action name.
	/// </summary>
	/// <example><code>
	/// [ActionName("Foo")]
	/// public ActionResult Login(string returnUrl) {
	///   ViewBag.ReturnUrl = Url.Action("Foo"); // OK
	///   return RedirectToAction("Bar"); // Error: Cannot resolve action
	/// }
	/// </code></example>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class AspMvcActionSelectorAttribute : Attribute { }

    /// <summary>
	///   Razor attribute. Indicates that a parameter or a method is a Razor section.
	///   Use this attribute for custom wrappers similar to
	///   <c>System.Web.WebPages.WebPageBase.RenderSection(String)</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    { }

    /// <summary>
    /// Like the view attribute, this derives from PathReferenceAttribute, so the marked value is
    /// treated as a path reference and not only as a plain name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    { }

    /// <summary>
    /// The constructor does nothing; it only makes an explicit parameterless form available.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
        public AspMvcModelTypeAttribute()
        {
        }
    }
}
