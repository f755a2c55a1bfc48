/*
 * Wraps a sleep of the given milliseconds behind an injectable interface.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services
{
    public interface IThreadSleepService
    {
        #region Methods

        void Sleep(int milliseconds);

        #endregion
    }
}
