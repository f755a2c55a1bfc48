/*
 * Plain data row for one bus node as read from the hardware configuration: UID, GNN, type, axis
 * type, name and IP address, all set through the constructor.
 */
using System;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.Model
{
  public class BusNode
  {
    public int UID { get; set; }
    public int GNN { get; set; }
    public string Type { get; set; }
    public string AxisType { get; set; }
    public string Name { get; set; }
    public string IpAddress { get; set; }

    public BusNode(int uid, int gnn, string type, string axisType, string name, string ipAddress)
    {
      UID = uid;
      GNN = gnn;
      Type = type;
      AxisType = axisType;
      Name = name;
      IpAddress = ipAddress;
    }
  }
}
