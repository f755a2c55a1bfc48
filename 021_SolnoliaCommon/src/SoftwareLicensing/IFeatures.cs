namespace Solnolia.Common.SoftwareLicensing
{
  using System.Collections.Generic;

  /// <summary>
  /// Licence feature flags for the application.
  /// </summary>
  public interface IFeatures
  {
    bool ServiceOnly { get; }

    bool NoMemoryLimit { get; }

    bool ModularAppKit { get; }

    /// <summary>
    /// Set certain license featues.
    /// </summary>
    /// <param name="features">A list of license features</param>
    /// <returns>true, if features has been accepted, otherwise false</returns>
    bool SetFeatures(List<Feature> features);
  }
}
