/*
 * Hands out a new ThreadSleepService on every Create call, typed as IThreadSleepService.
 */
namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;

    public class ThreadSleepServiceFactory : IThreadSleepServiceFactory
    {
        public IThreadSleepService Create()
        {
            return new ThreadSleepService();
        }
    }
}
