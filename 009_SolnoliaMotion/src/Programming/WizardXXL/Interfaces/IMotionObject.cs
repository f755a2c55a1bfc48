namespace Solnolia.Motion.Programming.WizardXXL.Interfaces
{
  /// <summary>
  /// This interface is a mock to prepare the compilation of the WizardXXL without the ContextInterface DLL.
  /// WARNING: This is NOT CLS-compliant. The GUID attribute is used to prevent exceptions thrown at
  /// COM calls which use CLS types which are not convertible to COM primitives. At the moment, there
  /// is no way how the old DLL can cope with this, so it cannot be compiled without GUID-attribute.
  /// Right now there is no alternative, as the WizardXXL itself does not assume a CLS compatible
  /// interface, and in fact there does not exist a CLS compliant data type which is able to represent
  /// the VB6 double type.
  /// </summary>
  public interface IMotionObject
  {
    /// <summary>
    /// Returns the object's name for this specific controller (e.g. Axisname, PlaneName).
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Returns the unique internal name for this object.
    /// </summary>
    string Name { get; }
  }
}
