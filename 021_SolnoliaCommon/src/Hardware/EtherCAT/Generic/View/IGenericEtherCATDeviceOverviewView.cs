namespace Solnolia.Common.Hardware.EtherCAT.Generic.View
{
    /// <summary>
    /// Overview view of a generic EtherCAT device or module (a WPF control in the host).
    /// </summary>
    public interface IGenericEtherCATDeviceOverviewView
    {
    }
}
