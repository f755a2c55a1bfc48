using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Execution context of a symbol access on the controller: the interface handle of the
    /// connection, the this- and frame pointer of the current object/task and the controller's
    /// memory mapping (static, global, constant RAM).
    /// </summary>
    public class Context
    {
        public Context(int hInterface, int thisPtr, int framePtr)
        {
            HInterface = hInterface;
            ThisPtr = thisPtr;
            FramePtr = framePtr;
        }

        public int HInterface { get; }
        public int ThisPtr { get; set; }
        public int FramePtr { get; set; }
        public int StaticRam { get; private set; }
        public int GlobalRam { get; private set; }
        public int ConstRam { get; private set; }

        /// <summary>True when the controller's OS can show object properties.</summary>
        public bool EnableProperties { get; set; }

        public void SetThisPtr(int thisPtr)
        {
            ThisPtr = thisPtr;
        }

        public bool IsConnected()
        {
            return HInterface != 0 && Jet32ConnectStatus(HInterface) != 0;
        }

        /// <summary>Reads the memory mapping of module 0; returns the controller's result.</summary>
        public int GetMemoryMapping()
        {
            if (HInterface == 0)
                return 0;
            int staticRam = 0, globalRam = 0, constRam = 0;
            int result = Jet32GetMemoryMapping(HInterface, 0, ref staticRam, ref globalRam, ref constRam);
            StaticRam = staticRam;
            GlobalRam = globalRam;
            ConstRam = constRam;
            return result;
        }

        public void Refresh()
        {
            if (IsConnected())
                GetMemoryMapping();
        }

        /// <summary>
        /// Frame pointer of a task; bTaskStarted tells whether the task has a frame (runs).
        /// </summary>
        public int GetTaskFrame(int nTask, ref bool bTaskStarted)
        {
            bTaskStarted = false;
            if (!IsConnected())
                return 0;
            ushort flags = 0, state = 0;
            var taskState = new STXTASKSTATEDotNet();
            taskState.dwStructSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(STXTASKSTATEDotNet));
            if (Jet32TaskStatus(HInterface, nTask, ref flags, ref state, ref taskState) != 1)
                return 0;
            bTaskStarted = taskState.nFramePointer != 0;
            return taskState.nFramePointer;
        }

        /// <summary>
        /// Calls the STX function at nAddress with the current this pointer. The controller
        /// interface offers no call of an STX function by address, so this answers false.
        /// </summary>
        public bool RPCCall(int nAddress, string strParameters, System.IntPtr data, ref int result, int timeout)
        {
            result = 0;
            return false;
        }
    }
}
