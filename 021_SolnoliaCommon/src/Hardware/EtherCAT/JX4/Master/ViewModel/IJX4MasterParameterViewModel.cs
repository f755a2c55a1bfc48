namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel
{
    /// <summary>
    /// View model of the master's parameter (SDO) list.
    /// </summary>
    public interface IJX4MasterParameterViewModel
    {
        void Init();

        void UpdateIsVisible(bool isVisible);

        /// <summary>Text the parameter list is filtered by.</summary>
        string SearchFilter { get; set; }
    }
}
