/*
 * Carries one external configuration change, its property name, new value and node UID, to the
 * view.
 */
namespace FenvoDor.ViewClasses.WPF.BusNodeManager.Model
{
  public class BusNodeDataChange
  {
    public string What { get; set; }
    public object Value { get; set; }
    public int NodeUID { get; set; }
    public BusNodeDataChange(string what, object value, int nodeUID)
    {
      What = what;
      Value = value;
      NodeUID = nodeUID;
    }
  }
}
