using System.Runtime.InteropServices;

namespace Solnolia.Motion.Programming.WizardXXL.Interfaces
{
  // ReSharper disable once InconsistentNaming

  /// <summary>
  /// Contains a dependency between two parameters of a command
  /// </summary>
  [ComVisible(false)]
  public interface IDependency
  {
    /// <summary>
    /// Returns the dependending parameter's ID
    /// </summary>
    string ParameterID { get; }
    /// <summary>
    /// Returns the ID of the parameter, the dependending parameter is depending on.
    /// </summary>
    string DependsOnID { get; }
    /// <summary>
    /// Returns the dependencies logical operator type (as displayed in ICommand.Definition.Parameters.OrderValueDependencies.OrderValueDependency(n).LogOp(0).Oper).
    /// </summary>
    string Op { get; }
    /// <summary>
    /// Returns the value of the dependency, the value of the parameter is depending on
    /// </summary>
    int Value { get; }
  }
}
