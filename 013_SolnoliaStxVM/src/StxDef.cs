/*
 * Defines a WCF duplex contract: clients call the IJetStxVM operations on the service, and the
 * service pushes notifications, log messages, LED and IO changes back through the
 * IJetStxVMCallback channel of the same session.
 */
using System.ServiceModel;

namespace Solnolia.StxVM
{
    /// <summary>
    /// CallbackContract makes this contract duplex, so it needs a binding that supports duplex
    /// sessions.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IJetStxVMCallback))]
    public interface IJetStxVM
    {
        [OperationContract]
        bool InitSolnoliaVM(string strAppDir, int nPcomPortDefault, int nDebugPortDefault, string id);

        [OperationContract]
        bool DeinitSolnoliaVM();

        [OperationContract]
        bool StartInterpreter();

        [OperationContract]
        bool TerminateInterpreter();

        [OperationContract]
        bool IsInterpreterRunning();

        [OperationContract]
        bool IsAlive();

        [OperationContract]
        void SetInput(int nr, bool state);

        [OperationContract]
        string GetStxProgramName();

        [OperationContract]
        bool IsProgramRunning();
    }

    public interface IJetStxVMCallback
    {
        /// <summary>
        /// One-way callbacks send no reply, so the service does not block waiting for the client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnNotification(NotifyEventArgs e);

        [OperationContract(IsOneWay = true)]
        void OnLoggerMessage(LoggerEventArgs e);

        [OperationContract(IsOneWay = true)]
        void LedStatusChanged(LedStatusEventArgs e);

        [OperationContract(IsOneWay = true)]
        void IOStateChanged(IOStateEventArgs e);
    }
}
