using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.XPath;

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
  public interface ICommand
  {
    /// <summary>
    /// Gets a command's name - The caption under which this command is displayed in the Wizard and the XML.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the "system name" for the command, by which the command can be addressed in XML and verbal representation.
    /// </summary>
    string Group { get; }

    /// <summary>
    /// Gets the command’s description - the purpose or intention the command is for.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Retrieves all dependencies all parameters of the command
    /// </summary>
    /// <returns>IEnumerable&lt;IDependency&gt;</returns>
    IEnumerable<IDependency> GetDependencies();

    /// <summary>
    /// Gets all API commands, named in returned the string elements.
    /// </summary>
    /// <returns>IEnumerable&lt;string&gt;</returns>
    IEnumerable<string> GetApiCommands();

    /// <summary>
    /// Returns a parameter of the requested ID.
    /// </summary>
    /// <param name="id">Of the requested parameter</param>
    /// <returns>IParameter</returns>
    IParameter GetParameter(string id);

    /// <summary>
    /// Gets all parameters of the command.
    /// </summary>
    /// <returns>IEnumerable&lt;IParameter&gt;</returns>
    IEnumerable<IParameter> GetParameters();

    /// <summary>
    /// Returns an attribute's value.
    /// </summary>
    /// <param name="name">Of the requested attribute.</param>
    /// <returns>String containing the attribute's value</returns>
    string GetAttribute(string name);

    /// <summary>
    /// Returns an attribute's value, or the default value if the attribute is not contained in the command.
    /// </summary>
    /// <param name="name">Of the requested attribute.</param>
    /// <param name="defaultValue">A string which is retured in case the attribute is not present in the command.</param>
    /// <returns>String containing the attribute's value, if attribute can be found. Else returns the defaultValue.</returns>
    string GetAttribute(string name, string defaultValue);
  }
}
