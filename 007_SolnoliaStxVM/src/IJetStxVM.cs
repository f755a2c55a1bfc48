/*
 * Declares the WCF duplex contract that the STX-VM process serves on its named pipe. Clients call
 * it to set up and tear down the VM, start and stop the interpreter, query its state, save NVRAM
 * and set inputs, and they get events back through IJetStxVMCallback.
 */
using System.ServiceModel;

namespace Solnolia.StxVM
{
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
        void SaveNVRAM(string strFile);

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
        /// Every callback is one-way, so the service sends each event without waiting for the
        /// client to process it or reply.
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
