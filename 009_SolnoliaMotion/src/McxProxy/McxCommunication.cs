/*
 * Routes reads, writes and function calls on motion-controller objects, each addressed by object
 * class, object id, function id, parameter id and an optional sub index, to either an RPC path or
 * a direct register path. The choice is made per call from a flag that CheckFeatures refreshes at
 * construction and on every connection state change, together with a second flag from the
 * controller version that decides how state and busy queries are read. The RPC path packs the
 * address into a fixed header and sends it with the value in one remote call. The register path
 * turns the address into register numbers, writes a sub index first when one is given, writes
 * structured values field by field and polls a busy register after triggering a function. The
 * int.MaxValue and double.MaxValue wildcards mark values that are not set, so both paths skip or
 * leave out those fields.
 */
using System;
using System.Reflection;
using System.Windows;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.McxProxy;

/// <summary>
/// Callers use only the public members; the nested RpcAccess and RegisterAccess classes each carry
/// out the same set of operations in their own way.
/// </summary>
public class McxCommunication
{
    /// <summary>
    /// Kept to read the connection state, the RPC interface and the register interface; RpcAccess
    /// and RegisterAccess take their interface objects from it when they are built.
    /// </summary>
    private readonly McxConnection _mcxConnection;
    private readonly RpcAccess _rpcAccess;
    private readonly RegisterAccess _registerAccess;

    /// <summary>
    /// Set by CheckFeatures; while true, value, struct and invoke operations go over RPC.
    /// </summary>
    private bool _isMcRpcSupported = false;
    /// <summary>
    /// Set by CheckFeatures and reset to false whenever the connection is not Online; only
    /// ReadState and IsBusy switch on it.
    /// </summary>
    private bool _isMcxV3 = false;

    public McxCommunication(McxConnection mcxConnection)
    {
        _mcxConnection = mcxConnection;

        _rpcAccess = new RpcAccess(mcxConnection.RPC);
        _registerAccess = new RegisterAccess(mcxConnection);

        _isMcRpcSupported = false;
        _isMcxV3 = false;
        // Both flags must follow reconnects and version changes, so each connection state change
        // runs the feature check again.
        _mcxConnection.ConnectionStateChanged += (sender, args) => CheckFeatures();

        // Runs the check once at once, so a connection that is already online gets correct flags
        // before any event fires.
        CheckFeatures();
    }

    private void CheckFeatures()
    {
        // Reads RPC support again on every check, even when offline, so the flag follows the
        // connection's current RPC object.
        _isMcRpcSupported = _mcxConnection.RPC != null && _mcxConnection.RPC.IsMcRpcSupported;

        if (_mcxConnection.ConnectionState == JetConnectionState.Online)
        {
            // The version always comes over registers, since ReadVersion does not depend on either
            // flag.
            var mcVersion = ReadVersion();
            _isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(mcVersion);

            var connectionParam = _mcxConnection.ConnectionParam;
        }
        else
        {
            _isMcxV3 = false;
        }
    }

    /// <summary>
    /// True for any state other than Offline, while CheckFeatures needs exactly Online before it
    /// reads the version.
    /// </summary>
    public bool IsOnline => _mcxConnection.ConnectionState != JetConnectionState.Offline;

    public bool IsMcxV3 => _isMcxV3;

    public bool IsMcRpcSupported => _isMcRpcSupported;

    internal static readonly Version Version0 = new Version(0, 0, 0, 0);

    #region Generic Value Access (RPC vs. Register Access)

    /// <summary>
    /// Marks an unset parameter or sub index: a sub index with this value is not written, and
    /// struct fields with these values are skipped on write or left as they are on read-back.
    /// </summary>
    internal const int WILDCARD_INT = int.MaxValue;
    internal const double WILDCARD_DOUBLE = double.MaxValue;

    /// <summary>
    /// With the default sub index no index register is written; any other sub index is first stored
    /// as parameter 1 of the same function on either path.
    /// </summary>
    public T ReadValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId = WILDCARD_INT) where T : struct
    {
        if (_isMcRpcSupported)
            return _rpcAccess.ReadValue<T>(mcObjCls, mcObjId, mcFctId, mcParId, mcSubId);

        return _registerAccess.ReadValue<T>(mcObjCls, mcObjId, mcFctId, mcParId, mcSubId);
    }

    /// <summary>
    /// Passes the wildcard sub index, so only the parameter itself is written.
    /// </summary>
    public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, T value) where T : struct
    {
        this.WriteValue(mcObjCls, mcObjId, mcFctId, mcParId, WILDCARD_INT, value);
    }

    public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId, T value) where T : struct
    {
        if (_isMcRpcSupported)
            _rpcAccess.WriteValue<T>(mcObjCls, mcObjId, mcFctId, mcParId, mcSubId, value);

        else
            _registerAccess.WriteValue<T>(mcObjCls, mcObjId, mcFctId, mcParId, mcSubId, value);
    }

    /// <summary>
    /// Fills every public field of T from the function's parameters in one read.
    /// </summary>
    public T ReadStruct<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId) where T : struct
    {
        if (_isMcRpcSupported)
            return _rpcAccess.ReadStruct<T>(mcObjCls, mcObjId, mcFctId);

        return _registerAccess.ReadStruct<T>(mcObjCls, mcObjId, mcFctId);
    }

    /// <summary>
    /// Starts the function by writing 1 to its parameter 0; only the register path then waits for
    /// the busy flag to clear.
    /// </summary>
    public void InvokeFunction(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcSubId = WILDCARD_INT)
    {
        if (_isMcRpcSupported)
            _rpcAccess.InvokeFunction(mcObjCls, mcObjId, mcFctId, mcSubId);
        else
            _registerAccess.InvokeFunction(mcObjCls, mcObjId, mcFctId, mcSubId);
    }

    /// <summary>
    /// Each public field of value supplies one parameter, in field order starting at parameter 1,
    /// and then the function is started.
    /// </summary>
    public void Invoke<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
    {
        if (_isMcRpcSupported)
            _rpcAccess.Invoke(mcObjCls, mcObjId, mcFctId, value);
        else
            _registerAccess.Invoke(mcObjCls, mcObjId, mcFctId, value);
    }

    /// <summary>
    /// Returns the struct after the call; on the register path each field is read back from its
    /// parameter.
    /// </summary>
    public T InvokeAndEvaluate<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
    {
        if (_isMcRpcSupported)
            return _rpcAccess.InvokeAndEvaluate(mcObjCls, mcObjId, mcFctId, value);

        else
            return _registerAccess.InvokeAndEvaluate(mcObjCls, mcObjId, mcFctId, value);
    }

    /// <summary>
    /// Always reads over registers, whatever RPC support is reported.
    /// </summary>
    public Version ReadVersion()
    {
        return _registerAccess.ReadVersion();
    }

    /// <summary>
    /// Chosen by the version flag, not the RPC flag: V3 controllers report their state over RPC,
    /// all others through registers.
    /// </summary>
    public ModuleOpState ReadState()
    {
        if (!_isMcxV3)
            return _registerAccess.ReadState();

        return _rpcAccess.ReadState();
    }

    public bool IsBusy(MCObjectClass mcObjCls, int mcObjId)
    {
        if (!_isMcxV3)
            return _registerAccess.IsBusy(mcObjCls, mcObjId);

        return _rpcAccess.IsBusy(mcObjCls, mcObjId);
    }

    /// <summary>
    /// Both file helpers use the AxisFunction function numbers for whatever object class is passed
    /// in.
    /// </summary>
    public void SaveParameterFile(MCObjectClass mcObjCls, int mcObjId, SaveToFileParam param)
    {
        this.Invoke(mcObjCls, mcObjId, (int)AxisFunction.SaveParameterFile, param);
    }

    public void LoadParameterFile(MCObjectClass mcObjCls, int mcObjId, LoadFromFileParam param)
    {
        this.Invoke(mcObjCls, mcObjId, (int)AxisFunction.LoadParameterFile, param);
    }

    private static readonly bool DEBUG_COMM = false;
    /// <summary>
    /// Only called while DEBUG_COMM is true; prints each public field with its parameter number as
    /// function-parameter, e.g. function 12, second field as "Param 12-02".
    /// </summary>
    private static void DebugInvoke<T>(bool isRpc, MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
    {
        System.Diagnostics.Trace.WriteLine("================================================================");
        System.Diagnostics.Trace.WriteLine($"{(isRpc ? "RPC" : "Register")}:    MC-Fct = {mcFctId}  ({Enum.GetName(typeof(AxisFunction), mcFctId)})");
        var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);

        // n counts every field, also those that are not printed, so the numbers shown match the
        // parameter numbers Invoke uses.
        int n = 1;
        foreach (var fInfo in fInfos)
        {
            string pName = $"- Param {mcFctId:00}-{n:00} ({fInfo.Name}) ";
            if (fInfo.FieldType.IsEnum)
            {
                var eValue = System.Convert.ToInt32(fInfo.GetValue(value));
                // Wildcard values stay out of the trace, since they are never sent.
                System.Diagnostics.Trace.WriteLineIf(WILDCARD_INT != eValue, $"{pName,-40} = {eValue} ({fInfo.FieldType.Name}.{Enum.GetName(fInfo.FieldType, eValue)})");
            }
            else if (fInfo.FieldType == typeof(int))
            {
                var iValue = System.Convert.ToInt32(fInfo.GetValue(value));
                System.Diagnostics.Trace.WriteLineIf(WILDCARD_INT != iValue, $"{pName,-40} = {iValue}");
            }
            else if (fInfo.FieldType == typeof(double))
            {
                var dValue = System.Convert.ToDouble(fInfo.GetValue(value));
                System.Diagnostics.Trace.WriteLineIf(WILDCARD_DOUBLE != dValue, $"{pName,-40} = {dValue}");

            }
            n++;
        }
        System.Diagnostics.Trace.WriteLine("================================================================");
    }

    #endregion

    #region RPC Implementation

    /// <summary>
    /// Sends each operation as a single remote call whose input is a McRpcHeader, with the value
    /// appended for writes and invokes.
    /// </summary>
    private class RpcAccess
    {
        private readonly IJet32Rpc rpc;

        public RpcAccess(IJet32Rpc rpc)
        {
            this.rpc = rpc;
        }

        /// <summary>
        /// Position3D and Orientation3D have their own read and write modes; every other type uses
        /// the plain value modes.
        /// </summary>
        private static RpcMode GetRpcMode<T>(bool readMode)
        {

            if (typeof(T) == typeof(Position3D))
                return readMode ? RpcMode.ReadPosition3DValue : RpcMode.WritePosition3DValue;

            if (typeof(T) == typeof(Orientation3D))
                return readMode ? RpcMode.ReadOrientation3DValue : RpcMode.WriteOrientation3DValue;

            return readMode ? RpcMode.ReadValue : RpcMode.WriteValue;
        }

        public T ReadValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId = WILDCARD_INT) where T : struct
        {
            // For sub-indexed parameters above 1 of function 0 on Axis or Server objects, the sub
            // index is first written as parameter 1, the same step SetIndex does on the register
            // path.
            if (mcFctId == 0 && mcParId > 1 && mcSubId != WILDCARD_INT && mcObjCls is MCObjectClass.Axis or MCObjectClass.Server)
                this.WriteValue(mcObjCls, mcObjId, mcFctId, 1, mcSubId);

            // The sub index still travels in the header next to the parameter id.
            RpcGenericData<McxCommunication.RpcAccess.McRpcHeader> pIn = new (new McxCommunication.RpcAccess.McRpcHeader((int)mcObjCls, mcObjId, mcFctId, mcParId, mcSubId));
            RpcGenericValue<T> pOut = new ();
            RemoteCall(GetRpcMode<T>(true), pIn, pOut);

            return pOut.Value;
        }

        public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, T value) where T : struct
        {
            this.WriteValue(mcObjCls, mcObjId, mcFctId, mcParId, WILDCARD_INT, value);
        }

        /// <summary>
        /// The reply is read into an int container that callers never look at, so a write returns
        /// nothing.
        /// </summary>
        public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId, T value) where T : struct
        {
            if (DEBUG_COMM)
            {
                var subInfo = mcSubId == WILDCARD_INT ? string.Empty : $" SubId={mcSubId},";
                System.Diagnostics.Trace.WriteLine($"RPC:    Write MC-Fct = {mcFctId}  ({Enum.GetName(typeof(AxisFunction), mcFctId)}),{subInfo} P{mcParId}={value}");
            }
            RpcItemData<McxCommunication.RpcAccess.McRpcHeader, T> pIn = new (new McxCommunication.RpcAccess.McRpcHeader((int)mcObjCls, mcObjId, mcFctId, mcParId, mcSubId), value);
            RpcGenericData<int> pOut = new ();
            RemoteCall(GetRpcMode<T>(false), pIn, pOut);
        }

        /// <summary>
        /// Header parameter and sub index are wildcards, so the whole function's parameter set is
        /// addressed.
        /// </summary>
        public T ReadStruct<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId) where T : struct
        {
            McxCommunication.RpcAccess.McRpcHeader hdr = new McxCommunication.RpcAccess.McRpcHeader((int)mcObjCls, mcObjId, mcFctId, WILDCARD_INT, WILDCARD_INT);
            T value = new T();
            // The same object is used as input and output, so the reply overwrites the blank value
            // sent.
            var pInOut = new RpcItemData<McxCommunication.RpcAccess.McRpcHeader, T>(hdr, value);
            this.RemoteCall(RpcMode.ReadStruct, pInOut, pInOut);

            return pInOut.Value;
        }

        public T InvokeAndEvaluate<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
        {
            McxCommunication.RpcAccess.McRpcHeader hdr = new McxCommunication.RpcAccess.McRpcHeader((int)mcObjCls, mcObjId, mcFctId, WILDCARD_INT, WILDCARD_INT);
            RpcItemData<McxCommunication.RpcAccess.McRpcHeader, T> pIn = new (hdr, value);
            // The output container is preloaded with the header and the input value before the
            // call.
            RpcItemData<McxCommunication.RpcAccess.McRpcHeader, T> pOut = new (hdr, value);

            RemoteCall(RpcMode.InvokeAndEvaluate, pIn, pOut);
            return pOut.Value;
        }

        /// <summary>
        /// Writes the int 1 to parameter 0 with the given sub index and returns without waiting for
        /// busy.
        /// </summary>
        public void InvokeFunction(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcSubId = WILDCARD_INT)
        {
            this.WriteValue(mcObjCls, mcObjId, mcFctId, 0, mcSubId, 1);
        }

        /// <summary>
        /// The whole struct travels in one call, unlike the register path, which writes one
        /// parameter per field.
        /// </summary>
        public void Invoke<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
        {
            if (DEBUG_COMM)
                McxCommunication.DebugInvoke(true, mcObjCls, mcObjId, mcFctId, value);
            RpcItemData<McxCommunication.RpcAccess.McRpcHeader, T> hdr = new (new McxCommunication.RpcAccess.McRpcHeader((int)mcObjCls, mcObjId, mcFctId, WILDCARD_INT, WILDCARD_INT), value);
            RpcGenericData<int> pOut = new ();
            RemoteCall(RpcMode.Invoke, hdr, pOut);
        }

        /// <summary>
        /// Every remote call goes to the fixed motion target, with the mode as the function number;
        /// the int result is ignored by all callers here.
        /// </summary>
        private int RemoteCall(RpcMode rpcMode, RpcData inData, RpcData outData)
        {
            RpcTarget target = new McxCommunication.RpcAccess.McRpcTarget(rpcMode);
            return rpc.RemoteCall(target, inData, outData, null);
        }

        public Version ReadVersion()
        {
            // Parameter 3 of function 10 on Setup object 0 holds the version as one integer, which
            // NumberUtilities turns into a Version.
            return NumberUtilities.IntToVersion(ReadValue<int>(MCObjectClass.Setup, 0, 10, 3));
        }

        public ModuleOpState ReadState()
        {
            // Reads parameter 13 of function 90 on Setup object 0; Enum.ToObject keeps the raw
            // number even when it has no named ModuleOpState.
            var em = ReadValue<int>(MCObjectClass.Setup, 0, 90, 13);
            return (ModuleOpState)Enum.ToObject(typeof(ModuleOpState), em);
        }

        /// <summary>
        /// Each object class has its own busy parameter inside the ReadGetState function.
        /// </summary>
        public bool IsBusy(MCObjectClass mcObjCls, int mcObjId)
        {
            int mpId = 0;
            switch (mcObjCls)
            {
                case MCObjectClass.Setup: mpId = (int)SetupParameter.BusyFunction; break;
                case MCObjectClass.Axis: mpId = (int)AxisState.Busy; break;
                case MCObjectClass.Techno: mpId = (int)TechnoState.Busy; break;
                case MCObjectClass.Geo: mpId = (int)GeoState.Busy; break;
            }

            // Classes without a case leave mpId at 0 and count as not busy without any remote
            // call.
            int value = mpId > 0 ? ReadValue<int>(mcObjCls, mcObjId, (int)AxisFunction.ReadGetState, mpId) : (int)BusyVal.NOT_BUSY;
            return value == (int)BusyVal.BUSY;
        }

        /// <summary>
        /// Names the motion interface: object id -1, interface 0, and the RpcMode value as the
        /// function number.
        /// </summary>
        private class McRpcTarget : RpcTarget
        {
            private const int RPC_MOTION_OBJECT_ID = -1;
            private const int RPC_MOTION_INTERFACE_ID = 0;
            public McRpcTarget(RpcMode rpcFunctionNo) : base(RPC_MOTION_OBJECT_ID, RPC_MOTION_INTERFACE_ID, (int)rpcFunctionNo)
            {
            }
        }
        /// <summary>
        /// Sequential layout with 4-byte packing makes the field order the byte layout sent, so
        /// fields must not be reordered.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        private struct McRpcHeader
        {
            public int RetVal;
            public int ClsId;
            public int ObjId;
            public int FctId;
            public int SubId;
            /// <summary>
            /// In memory SubId comes before ParId, while the constructor takes ParId first; callers
            /// have to pass them in constructor order.
            /// </summary>
            public int ParId;

            public McRpcHeader(int mcClsId, int mcObjId, int mcFctId, int mcParId = WILDCARD_INT, int mcSubId = WILDCARD_INT)
            {
                // RetVal starts as the wildcard in every header sent.
                this.RetVal = WILDCARD_INT;
                this.ClsId = mcClsId;
                this.ObjId = mcObjId;
                this.FctId = mcFctId;
                this.SubId = mcSubId;
                this.ParId = mcParId;
            }
        }
    }
    #endregion

    #region Register Access Implementation

    /// <summary>
    /// Maps each address to a controller register through the controller type's motion info, then
    /// reads or writes single registers or blocks.
    /// </summary>
    private class RegisterAccess
    {
        private readonly McxConnection mcxConnection;
        private readonly IJet32Register regAccess;

        public RegisterAccess(McxConnection mcxConnection)
        {
            this.mcxConnection = mcxConnection;
            this.regAccess = mcxConnection.Register;
        }

        /// <summary>
        /// Null while the connection has no controller info; then GetRegisterNo returns register 0
        /// and GetBusyRegister uses only the object id.
        /// </summary>
        private ControllerType.MotionInfo.MCInfo MCInfo => this.mcxConnection.ControllerInfo == null ? null : ControllerType.Get(this.mcxConnection.ControllerInfo.ID).Motion.MC;

        public T ReadValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId = WILDCARD_INT) where T : struct
        {
            // The sub index has to be in place before the parameter register is read, since that
            // register is addressed under the current index.
            SetIndex(mcObjCls, mcObjId, mcFctId, mcSubId);
            uint no = GetRegisterNo(mcObjCls, mcObjId, mcFctId, mcParId);

            // 3D types are read as a block of doubles, not one value.
            if (typeof(T) == typeof(Position3D) || typeof(T) == typeof(Orientation3D))
                return this.ReadValue3D<T>(no);

            return regAccess.ReadValue<T>(no);
        }

        private T ReadValue3D<T>(uint registerNo) where T : struct
        {
            if (typeof(T) == typeof(Position3D) || typeof(T) == typeof(Orientation3D))
            {
                // Reads three consecutive doubles and fills the public fields of T in GetFields
                // order, one double per field.
                var values = regAccess.ReadValues<double>(registerNo, 3, Jet32BlockMode.Read);
                // The value is boxed, so FieldInfo.SetValue changes the box that is then unboxed
                // and returned.
                object value = default(T);
                var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
                int position = 0;
                foreach (var fInfo in fInfos)
                {
                    fInfo.SetValue(value, values[position++]);
                }

                return (T)value;
            }
            return default(T);
        }

        public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, T value) where T : struct
        {
            this.WriteValue(mcObjCls, mcObjId, mcFctId, mcParId, WILDCARD_INT, value);
        }

        public void WriteValue<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId, int mcSubId, T value) where T : struct
        {
            if (DEBUG_COMM)
            {
                var subInfo = mcSubId == WILDCARD_INT ? string.Empty : $" SubId={mcSubId},";
                System.Diagnostics.Trace.WriteLine($"Register:    Write MC-Fct = {mcFctId}  ({Enum.GetName(typeof(AxisFunction), mcFctId)}),{subInfo} P{mcParId}={value}");
            }

            // The index is written first, as in ReadValue, so the value goes to the chosen sub
            // index.
            SetIndex(mcObjCls, mcObjId, mcFctId, mcSubId);
            uint no = GetRegisterNo(mcObjCls, mcObjId, mcFctId, mcParId);
            if (typeof(T) == typeof(Position3D) || typeof(T) == typeof(Orientation3D))
                this.WriteValue3D(no, value);
            else
                regAccess.WriteValue(no, value);
        }

        /// <summary>
        /// Writes each public field to the next register after registerNo, skipping wildcard fields
        /// while still moving on by one register, so later fields keep their places.
        /// </summary>
        private void WriteValue3D<T>(uint registerNo, T value) where T : struct
        {
            if (typeof(T) == typeof(Position3D) || typeof(T) == typeof(Orientation3D))
            {
                var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
                uint position = 0;
                foreach (var fInfo in fInfos)
                {
                    var dValue = System.Convert.ToDouble(fInfo.GetValue(value));
                    if (dValue != WILDCARD_DOUBLE)
                        regAccess.WriteValue(registerNo + position, dValue);
                    position++;
                }
            }
        }

        /// <summary>
        /// Counts int, double and enum fields, descending into other value-type fields; e.g. fields
        /// int, double and a struct holding two doubles give 4.
        /// </summary>
        private static int GetParameterCount(Type type)
        {
            var fInfos = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
            int parCount = 0;

            foreach (var fInfo in fInfos)
            {
                var fType = fInfo.FieldType;
                if (fType == typeof(double) || fType == typeof(int) || fType.IsEnum)
                    parCount++;
                else if (fType.IsValueType)
                    parCount += GetParameterCount(fType);
            }
            return parCount;
        }
        public T ReadStruct<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId) where T : struct
        {
            // The block starts at parameter 1 of the function; no sub index is written first.
            uint no = GetRegisterNo(mcObjCls, mcObjId, mcFctId, 1);
            int nBoth = GetParameterCount(typeof(T));
            // The same block is read twice, once as doubles and once as ints, and each field takes
            // its entry from the array matching its type at the shared running index n.
            var dValues = regAccess.ReadValues<double>(no, nBoth, Jet32BlockMode.Read);
            var iValues = regAccess.ReadValues<int>(no, nBoth, Jet32BlockMode.Read);

            object value = default(T);
            var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
            int n = 0;

            foreach (var fInfo in fInfos)
            {
                // Position3D and Orientation3D fields take one double per inner field from
                // consecutive slots, set on a boxed copy that is then stored back into the outer
                // struct.
                if (fInfo.FieldType == typeof(Position3D) || fInfo.FieldType == typeof(Orientation3D))
                {
                    var v3d = fInfo.GetValue(value);
                    var fInfoGeo = fInfo.FieldType.GetFields(BindingFlags.Instance | BindingFlags.Public);
                    foreach (var fInfoA in fInfoGeo)
                    {
                        var dValue = dValues[n++];
                        fInfoA.SetValue(v3d, dValue);
                    }
                    fInfo.SetValue(value, v3d);
                }
                else if (fInfo.FieldType == typeof(int) || fInfo.FieldType.IsEnum)
                {
                    // A wildcard int leaves the field at its default, while doubles are stored as
                    // read, even wildcard ones.
                    var iValue = iValues[n++];
                    if (WILDCARD_INT != iValue)
                        fInfo.SetValue(value, iValue);
                }
                else if (fInfo.FieldType == typeof(double))
                {
                    var dValue = dValues[n++];
                    fInfo.SetValue(value, dValue);
                }
                else
                    n++;
            }
            return (T)value;
        }
        /// <summary>
        /// Triggers the function, then blocks until the busy register clears or 1500 ms pass; a
        /// timeout is not reported to the caller.
        /// </summary>
        public void InvokeFunction(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcSubId = WILDCARD_INT)
        {
            if (DEBUG_COMM)
                System.Diagnostics.Trace.WriteLine($"Register:    Invoke MC-Fct = {mcFctId}  ({McxUtilities.GetMcFunctionName(mcObjCls, mcFctId)})");
            SetIndex(mcObjCls, mcObjId, mcFctId, mcSubId);
            // The index was already set just above, so the trigger write uses the overload without
            // a sub index.
            this.WriteValue(mcObjCls, mcObjId, mcFctId, 0, 1);
            WaitWhileBusy(mcObjCls, mcObjId, 1500);
        }

        public void Invoke<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
        {
            if (DEBUG_COMM)
                McxCommunication.DebugInvoke(false, mcObjCls, mcObjId, mcFctId, value);
            var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
            // Parameter numbers start at 1, parameter 0 being the trigger written by
            // InvokeFunction.
            int n = 1;
            foreach (var fInfo in fInfos)
            {
                if (fInfo.FieldType == typeof(int) || fInfo.FieldType.IsEnum)
                {
                    var iValue = System.Convert.ToInt32(fInfo.GetValue(value));
                    if (WILDCARD_INT != iValue)
                        this.WriteValue(mcObjCls, mcObjId, mcFctId, n, iValue);
                }
                else if (fInfo.FieldType == typeof(double))
                {
                    var dValue = System.Convert.ToDouble(fInfo.GetValue(value));
                    if (WILDCARD_DOUBLE != dValue)
                        this.WriteValue(mcObjCls, mcObjId, mcFctId, n, dValue);
                }
                // n goes up for every field, also skipped or unsupported ones; e.g. int 5,
                // wildcard double and int 7 write parameter 1 = 5 and parameter 3 = 7, leaving
                // parameter 2 as it was.
                n++;
            }

            InvokeFunction(mcObjCls, mcObjId, mcFctId);
        }

        public T InvokeAndEvaluate<T>(MCObjectClass mcObjCls, int mcObjId, int mcFctId, T value) where T : struct
        {
            // After the invoke, each parameter register is read back into a boxed copy of the
            // struct, which is returned to the caller.
            this.Invoke(mcObjCls, mcObjId, mcFctId, value);
            // The boxed copy starts from the caller's input, so a field whose read-back is the
            // wildcard keeps the value sent.
            object result = value;
            var fInfos = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
            int n = 1;
            foreach (var fInfo in fInfos)
            {
                if (fInfo.FieldType == typeof(int) || fInfo.FieldType.IsEnum)
                {
                    var iValue = this.ReadValue<int>(mcObjCls, mcObjId, mcFctId, n);
                    if (WILDCARD_INT != iValue)
                        fInfo.SetValue(result, iValue);
                }
                else if (fInfo.FieldType == typeof(double))
                {
                    var dValue = this.ReadValue<double>(mcObjCls, mcObjId, mcFctId, n);
                    if (WILDCARD_DOUBLE != dValue)
                        fInfo.SetValue(result, dValue);
                }
                n++;
            }
            return (T)result;
        }

        /// <summary>
        /// Techno and Geo ids are shifted by offsets from the motion info, so all classes share one
        /// register numbering; without motion info the offset is 0.
        /// </summary>
        private int GetObjectIdOffset(MCObjectClass mcObjCls)
        {
            switch (mcObjCls)
            {
                case MCObjectClass.Setup: return 0;
                case MCObjectClass.Axis: return 0;
                case MCObjectClass.Techno: return this.MCInfo?.OffsetTechnoID ?? 0;
                case MCObjectClass.Geo: return this.MCInfo?.OffsetGeoID ?? 0;
                default: return 0;
            }
        }

        private uint GetRegisterNo(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcParId)
        {
            int mcObjIdOffset = GetObjectIdOffset(mcObjCls);
            int objId = mcObjId + mcObjIdOffset;
            // e.g. Techno object 2 with OffsetTechnoID 8 is looked up as object 10; with no motion
            // info the result is register 0.
            return this.MCInfo?.GetRegister(objId, mcFctId, mcParId) ?? 0;
        }

        /// <summary>
        /// With a real sub index, it is written into parameter 1 of the function, which picks the
        /// sub entry for later parameter access.
        /// </summary>
        private void SetIndex(MCObjectClass mcObjCls, int mcObjId, int mcFctId, int mcSubId)
        {
            if (mcSubId != WILDCARD_INT)
            {
                uint regIndex = GetRegisterNo(mcObjCls, mcObjId, mcFctId, 1);
                regAccess.WriteValue(regIndex, mcSubId);
            }
        }

        private uint GetBusyRegister(MCObjectClass mcObjCls, int mcObjId)
        {
            int mcObjIdOffset = GetObjectIdOffset(mcObjCls);
            // Busy base plus class offset plus object id; e.g. base 1000, Geo offset 4, object 1
            // gives register 1005.
            return (uint)(((this.MCInfo == null) ? 0 : (int)this.MCInfo.Register.Busy + mcObjIdOffset) + mcObjId);
        }

        public bool IsBusy(MCObjectClass mcObjCls, int mcObjId)
        {
            uint busyReg = GetBusyRegister(mcObjCls, mcObjId);
            // The Online check comes first, so nothing is read when the connection is not Online
            // and the result is false.
            return mcxConnection.ConnectionState == JetConnectionState.Online && regAccess.ReadBoolValue(busyReg);
        }

        private void WaitWhileBusy(MCObjectClass mcObjCls, int mcObjId, int timeout)
        {
            try
            {
                // Waits 10 ms before the first busy poll.
                System.Threading.Thread.Sleep(10);
                WaitWhileTrue(() =>
                {
                    return IsBusy(mcObjCls, mcObjId);
                }, timeout);
            }
            catch (Exception)
            {
                // The TimeoutException from WaitWhileTrue ends up here, so callers of
                // InvokeFunction go on as if the function had finished.
                System.Diagnostics.Trace.WriteLineIf(DEBUG_COMM, "Timeout while waiting for MC busy");
            }
        }

        /// <summary>
        /// Polls predicate every 100 ms; timeout is in milliseconds and checked only after each
        /// sleep, so the real wait can run about one interval past it.
        /// </summary>
        private void WaitWhileTrue(Func<bool> predicate, int timeout)
        {
            TimeSpan timeoutSpan = new TimeSpan(0, 0, 0, 0, timeout);
            DateTime startTime = DateTime.Now;

            while (predicate.Invoke())
            {
                System.Threading.Thread.Sleep(100);
                // A timeout of zero or less means waiting with no limit.
                if (timeout > 0)
                {
                    if (DateTime.Now.Subtract(startTime) > timeoutSpan)
                        throw new TimeoutException("Timeout exceeded");
                }
            }
        }

        public Version ReadVersion()
        {
            if (this.mcxConnection.ControllerInfo == null)
                return new Version();

            var mcInfo = this.mcxConnection.ControllerInfo.Motion.MC;
            int mainV = regAccess.ReadValue<int>(mcInfo.Register.Version);
            // Main and sub version sit in two consecutive registers.
            int subV = regAccess.ReadValue<int>(mcInfo.Register.Version + 1);

            // A sub value above 1000 is used alone as the full encoded version; otherwise main 3
            // and sub 215 become 300215 before conversion.
            return NumberUtilities.IntToVersion(subV > 1000 ? subV : (mainV * 100000 + subV));
        }

        /// <summary>
        /// Without controller info the state is Error, not Initializing.
        /// </summary>
        public ModuleOpState ReadState()
        {
            if (this.mcxConnection.ControllerInfo == null)
                return ModuleOpState.Error;

            var mcInfo = this.mcxConnection.ControllerInfo.Motion.MC;
            // The state code sits four registers after the version register.
            int io = regAccess.ReadValue<int>(mcInfo.Register.Version + 4);

            // Only 11 and 21 are mapped directly; every other code, including 0, counts as
            // Initializing.
            switch (io)
            {
                case 11: //err
                    return ModuleOpState.Error;
                case 21: //op
                    return ModuleOpState.Operational;
                default:
                    return ModuleOpState.Initializing;
            }
        }
    }
    #endregion
}
