using System.Runtime.InteropServices;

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
  [ComVisible(false)]
  public interface IUnitConfiguration
  {
    /// <summary>
    /// Returns the translation of the engineering unit keyword "Position unit" will return "mm" for the controllers unit configuration "m,s,mm"
    /// </summary>
    /// <returns>A string containing the translation of the engineering unit keyword "Position unit"</returns>
    string GetUnitPosition();
    /// <summary>
    /// Returns the translation of the engineering unit keyword "Speed unit" will return "mm/s" for the controllers unit configuration "m,s,mm"
    /// </summary>
    /// <returns>A string containing the translation of the engineering unit keyword "Speed unit"</returns>
    string GetUnitSpeed();
    /// <summary>
    /// Returns the translation of the engineering unit keyword "Acceleration unit" will return "mm/s²" for the controllers unit configuration "m,s,mm"
    /// </summary>
    /// <returns>A string containing the translation of the engineering unit keyword "Acceleration unit"</returns>
    string GetUnitAcceleration();
    /// <summary>
    /// Returns the translation of the engineering unit keyword "Jerk unit" will return "mm/s³" for the controllers unit configuration "m,s,mm"
    /// </summary>
    /// <returns>A string containing the translation of the engineering unit keyword "Jerk unit"</returns>
    string GetUnitJerk();
    /// <summary>
    /// Returns the unit which is used instead of "Speed unit"
    /// </summary>
    /// <returns>The name of the unit</returns>
    string GetUnitSpeedSpecifiedIn();
    /// <summary>
    /// Returns the unit which is used instead of "Acceleration unit"
    /// </summary>
    /// <returns>The name of the unit</returns>
    string GetUnitAccelerationSpecifiedIn();
  }
}
