using System.Collections.Generic;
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
  public interface IEnumItem
  {
    /// <summary>
    /// Returns the name of the enum item.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Returns the LabelNumber.
    /// </summary>
    int LabelNo { get; }

    /// <summary>
    /// Returns the value of the enum item.
    /// </summary>
    string Value { get; }

    /// <summary>
    /// Returns the API code of the enum item. It is assumed by the context interface that none of the items occurs more than once.
    /// If the command has attribute APIChangesWithVersion and the version of the command is greater than or equal to the new version,
    /// the value returned in this evaluation must be used.
    /// </summary>
    string ApiCode { get; }

    /// <summary>
    /// Gets all attribute names, contained in the enum item.
    /// </summary>
    /// <returns>ICollection&lt;string&gt;</returns>
    ICollection<string> GetAttibuteNames();

    /// <summary>
    /// Returns all attributes and their values contained in the enum item.
    /// </summary>
    /// <returns>IDictionary&lt;string, string&gt;</returns>
    IDictionary<string, string> GetAttributes();

    /// <summary>
    /// Returns an attribute's value.
    /// </summary>
    /// <param name="name">The name of the attribute, which should be returned.</param>
    /// <returns>A string containing the attribute's value</returns>
    string GetAttribute(string name);

    /// <summary>
    /// Returns an attribute's value, or the default value if the attribute is not contained in the enum item.
    /// </summary>
    /// <param name="name">The name of the attribute, which should be returned.</param>
    /// <param name="defaultValue">A string which is returned in case the attribute is not present in the enum item.</param>
    /// <returns>A string containing the attribute's value, if attribute is defined in the enum item. Else returns the defaultValue.</returns>
    string GetAttribute(string name, string defaultValue);
  }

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
  public interface IEnumParameter : IParameter
  {
    /// <summary>
    /// Returns a List&lt;IEnumItem&gt; with all enum items.
    /// </summary>
    List<IEnumItem> EnumValues { get; }
  }
}
