/*
 * Produces sleep service instances; the diagnosis data service factory receives one.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services
{
    public interface IThreadSleepServiceFactory
    {
        #region Methods

        IThreadSleepService Create();

        #endregion
    }
}
