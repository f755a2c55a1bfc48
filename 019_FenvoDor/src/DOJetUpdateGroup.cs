/*
 * Describes an update group with a fixed name, plain auto-property settings and an Items property
 * that returns the live list itself, so callers add and remove items directly.
 */
using System.Collections.Generic;
using Solnolia.Common.Jet32;

namespace FenvoDor
{
  public class DOJetUpdateGroup : IJetUpdateGroup
  {
    #region Properties

    public string Name
    {
      get { return "DOJetUpdateGroup"; }
    }

    public bool Disabled { get; set; }
    public bool Optimize { get; set; }
    public int UpdateIntervalMs { get; set; }
    public uint UpdateDivider { get; set; }

    public ICollection<IJetUpdateItem> Items
    {
      get { return _items; }
    }

    #endregion

    #region Fields

    private readonly List<IJetUpdateItem> _items = new List<IJetUpdateItem>();

    #endregion
  }
}
