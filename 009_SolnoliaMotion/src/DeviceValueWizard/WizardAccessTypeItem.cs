using System.Collections.Generic;
using System.Linq;

using Solnolia.Motion.Properties;

namespace Solnolia.Motion.DeviceValueWizard
{
  /// <summary>
  /// Repraesentiert einen Zugriffstyp fuer die Werteliste im Wizard.
  /// </summary>
  class WizardAccessTypeItem
  {
    /// <summary>
    /// Liste der moeglichen Zugriffsarten im Wizard.
    /// </summary>
    /// <remarks>Trik für das xaml des AccessTypeSelectors, da dieser nur generische Listen akzeptiert</remarks>
    static readonly IEnumerable<WizardAccessTypeItem> Items = new List<WizardAccessTypeItem> 
    {
      // Register-Zugriffe haben hoehere Priorität bei der Vorbelegung als andere Zugriffsarten
      new WizardAccessTypeItem(Solnolia.Motion.Properties.Resources.Wizard_AccessName_Register, AccessType.Register),
      new WizardAccessTypeItem(Solnolia.Motion.Properties.Resources.Wizard_AccessName_DriveProperty, AccessType.Property),
      new WizardAccessTypeItem(Solnolia.Motion.Properties.Resources.Wizard_AccessName_CANOpen, AccessType.CANopen),
      new WizardAccessTypeItem(Solnolia.Motion.Properties.Resources.Wizard_AccessName_OsciSignal, AccessType.OsciSignal),
      new WizardAccessTypeItem(Solnolia.Motion.Properties.Resources.Wizard_AccessName_DriveProperty, AccessType.PseudoRegister)
    };
    
    /// <summary>
    /// Liefert den Eintrag fuer den angegebenen Zugriffstypen.
    /// </summary>
    /// <param name="accessType">Zugriffstyp</param>
    /// <returns>Eintrag oder null wenn kein Eintrag mit diesem Zugriffstypen existiert</returns>
    public static WizardAccessTypeItem Get(AccessType accessType)
    {
      // Returns the first entry with this access type, so the order of Items decides the result.
      // PseudoRegister entries show the same display name as Property.
      return Items.FirstOrDefault(i => i.AccessType.Equals(accessType));
    }

    /// <summary>
    /// The result keeps the order of Items, not of accessTypes, so Register entries always come
    /// first. Access types without an entry are dropped.
    /// </summary>
    public static IEnumerable<WizardAccessTypeItem> Get(IEnumerable<AccessType> accessTypes)
    {
      return Items.Where(i => accessTypes.Contains(i.AccessType)).ToList();
    }

    private WizardAccessTypeItem(string name, AccessType accessType)
    {
      Name = name;
      AccessType = accessType;
    }

    public string Name { get; private set; }

    public AccessType AccessType { get; private set; }

  }

}
