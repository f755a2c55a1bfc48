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
  public interface IParameter
  {
    /// <summary>
    /// Returns the ID of the parameter (it is only a unique identifier within the scope of the command,
    /// but the parameter is identified with command ID and parameter ID).
    /// </summary>
    int ID { get; }

    /// <summary>
    /// Returns a unique identifier for the parameter
    /// </summary>
    string UniqueID { get; }

    /// <summary>
    /// Returns an attribute's value.
    /// </summary>
    /// <param name="name">The name of the requested attribute</param>
    /// <returns>A string containing the attribute's value</returns>
    string GetAttribute(string name);

    /// <summary>
    /// Returns an attribute's value, or the default value if the attribute is not contained in the parameter
    /// </summary>
    /// <param name="name">The name of the requested attribute</param>
    /// <param name="defaultValue">A string which is returned in case the attribute is not present in the parameter</param>
    /// <returns>A string containing the attribute's value, if attribute can be found. Else returns the defaultValue.</returns>
    string GetAttribute(string name, string defaultValue);

    /// <summary>
    /// Returns a parameter's name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Returns the parameter’s LabelNumber.
    /// </summary>
    int LabelNo { get; }

    /// <summary>
    /// Returns a parameter's description.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Returns the group's name the parameter belongs to.
    /// </summary>
    string Group { get; }

    /// <summary>
    /// Returns the parameter’s data type (e.g. long).
    /// </summary>
    string DataType { get; }

    /// <summary>
    /// Returns true if the parameter is required (i.e. it must always / necessary be set by the user)
    /// </summary>
    bool IsRequired { get; }

    /// <summary>
    /// Returns a "marker" value such as "uninitialized" or "not specified" to indicate that no value is present for this parameter and a value needs to be specified.
    /// </summary>
    string NotSpecifiedValue { get; }

    /// <summary>
    /// Returns True if the parameter is visible in the Wizard.
    /// </summary>
    bool Visible { get; }

    /// <summary>
    /// Returns the UIControl class name to create the control in the GUI.
    /// </summary>
    string UIControlClass { get; }

    /// <summary>
    /// Returns the node of the UIControl xml for custom controls
    /// </summary>
    XPathNavigator UIControlXmlNode { get; }
  }
}
