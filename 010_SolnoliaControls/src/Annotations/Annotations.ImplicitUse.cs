/*
 * Declares two bit-flag enums and several marker attributes that tag code as used through
 * reflection or bindings, as a file-system path, or as a method that raises property change
 * notifications. The attributes carry no behavior of their own: each constructor copies its
 * arguments into get-only properties. The parameterless constructors of the two implicit-use
 * attributes chain to their two-argument constructors with the Default flags.
 */
using System;

namespace Solnolia.Controls.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 1 | 2 | 4 = 7, so it covers access, assignment and instantiation through a
        /// fixed constructor signature, but not InstantiatedNoFixedConstructorSignature (8).
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default may refer to Itself before that member is declared; both equal 1, and
        /// WithMembers is 1 | 2 = 3.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
    /// <summary>The marked symbol is used implicitly (reflection, bindings), so it is not reported as unused.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        /// <summary>
        /// A bare [UsedImplicitly] therefore carries UseKindFlags 7 and TargetFlags 1.
        /// </summary>
        public UsedImplicitlyAttribute() : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

        /// <summary>
        /// When targetFlags is omitted, TargetFlags becomes Itself (1).
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags = ImplicitUseTargetFlags.Default)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        public ImplicitUseKindFlags UseKindFlags { get; }
        public ImplicitUseTargetFlags TargetFlags { get; }
    }

    /// <summary>Symbols marked with an attribute that carries this one are treated as used implicitly.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.GenericParameter)]
    public sealed class MeansImplicitUseAttribute : Attribute
    {
        /// <summary>
        /// Chains with the same defaults as UsedImplicitlyAttribute, giving 7 and 1.
        /// </summary>
        public MeansImplicitUseAttribute() : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags = ImplicitUseTargetFlags.Default)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        public ImplicitUseKindFlags UseKindFlags { get; }
        public ImplicitUseTargetFlags TargetFlags { get; }
    }

    /// <summary>The marked parameter or method refers to a file-system path.</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute
    {
        /// <summary>
        /// With this constructor BasePath stays null.
        /// </summary>
        public PathReferenceAttribute() { }

        public PathReferenceAttribute(string basePath)
        {
            BasePath = basePath;
        }

        public string BasePath { get; }
    }

    /// <summary>The marked method raises PropertyChanged for the property named by its argument.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        /// <summary>
        /// With this constructor ParameterName stays null.
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute() { }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
