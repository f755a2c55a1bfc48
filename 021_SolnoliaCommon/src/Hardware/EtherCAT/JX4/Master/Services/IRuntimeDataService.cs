/*
 * GetDetectedModules returns nothing, so any result it produces is delivered without a return
 * value.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services
{
    using System;

    public interface IRuntimeDataService
    {
        #region Events

        event EventHandler<bool> SetupModeChanged;

        #endregion

        void GetDetectedModules();
    }
}
