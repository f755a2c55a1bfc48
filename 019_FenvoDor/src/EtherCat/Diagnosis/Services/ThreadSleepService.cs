/*
 * Blocks the calling thread for the given number of milliseconds by passing the value to
 * Thread.Sleep.
 */
namespace FenvoDor.EtherCat.Diagnosis.Services
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;

    public class ThreadSleepService : IThreadSleepService
    {
        public void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
    }
}
