using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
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
  public interface IMCCommand  : ICommand
  {
    /// <summary>
    /// Determines if the member is in the specified class.
    /// </summary>
    /// <param name="mcClass">The class to check for.</param>
    /// <returns>True, if the command is in the specified class.</returns> 
    bool IsInClass (MC_Class mcClass);
  }

  /// <summary>
  /// Defines the classes a motion command, otherwise known as “motion class”, can be associated with.
  /// </summary>
  public enum MC_Class
  {
    /// <summary>
    /// The motion command can only be used in the setup motion class, e.g. the "axSetups()" command,
    /// which must be executed before any other motion commands can be used
    /// </summary>
    SETUP = 0,
    
    /// <summary>
    /// The motion command can be used in the axis motion class, which are the basic motion commands,
    /// e.g. the "axProfileMove()" command
    /// </summary>
    AXIS = 1,
    
    /// <summary>
    /// The motion command can be used in the techno motion class,
    /// e.g. the mctNW.setEGearInPosition(), mctCAM.startAdjustable() commands for electronic gear and CAM functions
    /// </summary>
    TECHNO = 2,

    /// <summary>
    /// The motion command can be used in the electronic geometry motion class,
    /// e.g.the mctNW.setEGeoPointToPosition() and mctNW.startGeometry() commands for electronic geometry functions
    /// </summary>
    GEO = 3
  }
}
