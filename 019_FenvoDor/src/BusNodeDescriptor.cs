/*
 * Read-only view over an IBusNode that exposes its name, ID, controller type and Ethernet address
 * by reading the wrapped node on each call. It also holds one CRCData object, created with the
 * descriptor and returned unchanged thereafter.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;

namespace FenvoDor
{
  public class BusNodeDescriptor
  {
    private readonly IBusNode _busNode;
    private readonly CRCData  _crcData;

    public BusNodeDescriptor(IBusNode busNode)
    {
      _busNode = busNode;
      _crcData = new CRCData();
    }

    public string BusNodeName
    {
      get { return _busNode.Name; }
    }

    public int GNN
    {
      get { return _busNode.BusNodeID; }
    }

    public int PcomID
    {
      get { return _busNode.ControllerType.ID; }
    }

    public ControllerType ControllerType
    {
      get { return _busNode.ControllerType; }
    }

    public string EthernetIPAddress
    {
      get
      {
        // Returns string.Empty, rather than null, when the connection is not Ethernet or has no
        // IP.
        JetConnectionParam.Ethernet ethernet = _busNode.ConnectionParam as JetConnectionParam.Ethernet;
        if ((ethernet != null) && (ethernet.IP != null))
        {
          return ethernet.IP.ToString();
        }
        return string.Empty;
      }
    }

    public CRCData CRCData
    {
      get
      {
        return _crcData;
      }
    }
  }
}
