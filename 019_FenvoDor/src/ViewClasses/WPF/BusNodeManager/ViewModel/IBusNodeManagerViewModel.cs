/*
 * Remark lists four marker states, and the view model interface extends item validation with an IP
 * write for a target GNN.
 */
namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
    public enum Remark
    {
        NoRemark,
        Exclamation,
        Checked,
        Incorrect
    }

    public interface IBusNodeManagerViewModel : IValidateBusNodeItem
    {
        void WriteIp(int targetGnn, string ipProjected);
    }
}
