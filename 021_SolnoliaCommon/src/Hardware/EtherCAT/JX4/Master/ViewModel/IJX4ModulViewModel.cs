/*
 * One module entry holds module info, a type string, and settable flags for showing the
 * designation and marking a conflict.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel
{
    using System;
    using System.ComponentModel;

    using Solnolia.Common.Hardware.EtherCAT.General.ModulType;

    public interface IJX4ModulViewModel : INotifyPropertyChanged
    {
        #region Public Properties

        IEtherCatModulInfo ModulInfo { get; }

        string Type { get; }

        bool ShowDesignation { get; set; }

        bool HasConflict { get; set; }

        #endregion
    }
}
