/*
 * Carries reads, writes and function calls for one class of motion-controller object. Each call
 * goes either over RPC or through direct register access, chosen at call time by whether the
 * connection's RPC reports motion-controller RPC support. The constructor builds both back ends.
 * RpcAccess wraps each request in a header of class, object, function, parameter and subindex,
 * then calls the RPC with a mode number. RegisterAccess maps object-plus-offset, function and
 * parameter to a register number, writes any subindex first and, for invocations, polls a busy
 * bit. WILDCARD_INT and WILDCARD_DOUBLE mark values that are not set. Static helpers decide RPC
 * support from the OS version and validate parameter numbers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

using Solnolia.Common.Hardware;

namespace Solnolia.Common.Jet32.Rpc.MC
{
    public class MCCommunication
    {
        /// <summary>
        /// The ordinal 0 to 3 is cast to int and sent as ClsId in the RPC header. In register mode
        /// it chooses the object ID offset, so the member order must stay as it is.
        /// </summary>
        public enum MCObjectClass
        {
            Setup,        //  cls0 (Setup),
            Axis,         //  cls1 (Axis)
            Techno,       //  cls2 (Technology)
            Geo           //  cls3 (Geometry)
        };

        #region Public: RPC support

        /// <summary>
        /// Checks if RPC interface is supported by jet OS immage
        /// </summary>
        /// <remarks>
        /// RPC interface (as memory mapped for JC4xx) has been introduced with OS immage 1.11.000.011.
        /// However, a few bugs had to be fixed (s.b.), so, supported starts with 1.11.000.014. 
        /// 
        /// <para>
        /// RPC interface (as memory mapped for JC9xx) has been introduced with OS immage 1.19.000.011.
        /// However, a few bugs had to be fixed (s.b.), so, supported starts with 1.19.000.014. 
        /// </para>
        /// </remarks>
        /// <param name="osVersion"></param>
        /// <returns></returns>
        //
        // Note: If necessary same version check regarding Motion Controller version could be done, that does not
        // belong to OS version
        //
        // JC-440-MC
        // *  OS-version 1.11.00.011 --> 1.11.00.040 ((Re-Engineering of OS) V1.0.00.000 - added RPC
        // *  OS-version 1.11.00.014 --> 1.11.00.040 ((Re-Engineering of OS) V1.0.00.000 - added RPC over MotionController Interface
        //
        // JC-440-EXT
        // *  OS-version 1.11.00.011 --> 1.11.00.XXX ((Re-Engineering of OS) V1.0.00.000 - added RPC
        // *  OS-version 1.11.00.014 --> 1.11.00.XXX ((Re-Engineering of OS) V1.0.00.000 - added RPC over MotionController Interface
        //
        // JC-940-MC
        // *  OS-version 1.19.00.011 --> 1.19.00.XXX - added RPC
        // *  OS-version 1.19.00.014 --> 1.19.00.XXX - added RPC over MotionController Interface
        //
        // JC-970-MC
        // *  OS-version 1.19.00.011 --> 1.19.00.XXX - added RPC
        // *  OS-version 1.19.00.014 --> 1.19.00.XXX - added RPC over MotionController Interface
        //
        public static bool IsRpcSupported(ControllerID ctrlId, Version osVersion)
        {
            // MotionSetupRpcUpdate is checked first, so it wins when both evaluation options are
            // set.
            if (SpecialOptions.Motion.Eval.MotionSetupRpcUpdate)
            {
                return true;
            }
            if ( SpecialOptions.Motion.Eval.MotionSetupDisableRpc )
            {
                return false;
            }

            // Stays null for any controller not listed below, which makes the result false.
            Version minOsVersion = null;

            switch (ctrlId)
            {
                case ControllerID.JC_440_MC:
                case ControllerID.JC_440_EXT:
                case ControllerID.BMC_440_EXT:
                case ControllerID.JC_440_CN:
                case ControllerID.JC_420_EXT:
                    minOsVersion = RpcMinOsVersionJC4xx;
                    break;

                case ControllerID.JC_940_MC:
                case ControllerID.JC_970_MC:
                case ControllerID.JC_945_MC:
                case ControllerID.JC_975_MC:
                case ControllerID.JC_960_EXT:
                case ControllerID.JC_965_EXT:
                    minOsVersion = RpcMinOsVersionJC9xx;
                    break;
            }
            return ((osVersion != null) && (minOsVersion != null) && (osVersion >= minOsVersion));
        }

        /// <summary>
        /// For axis objects, parID 0 means the function number itself is checked against
        /// MCAxisFunction. Otherwise fctID*100+parID is checked against AxisParameter; for example,
        /// function 51 with parameter 3 is looked up as 5103. Setup, techno and geo classes accept
        /// anything. Unknown classes are logged and rejected.
        /// </summary>
        public static bool IsValidParameter(int clsID, int fctID, int parID)
        {
            switch (clsID)
            {
                // Setup-object functions are weakly typed
                case 0: 
                    return true;

                case 1:
                    // Axis-object functions
                    if (parID == 0)
                        return Enum.IsDefined(typeof(MCAxisFunction), fctID);
                    else
                        return Enum.IsDefined(typeof(AxisParameter), (fctID * 100) + parID);

                // Techno-object functions are weakly typed
                case 2:
                // Geo-object functions are weakly typed
                case 3:
                    return true;


                default: 
                    Trace.TraceError(String.Format("Invalid MC parameter: cls={0}, fct={1}, par={2}", clsID, fctID, parID));
                    return false;
            }
        }

        /// <summary>
        /// Among axis functions, only function 91 is indexed. Setup, techno and geo functions all
        /// count as indexed, and unknown classes are logged and give false.
        /// </summary>
        public static bool IsIndexedFunction(int clsID, int fctID)
        {
            switch (clsID)
            {
                // Setup-object functions are weakly typed
                case 0: 
                    return true;

                case 1:
                    // Axis-object functions
                    return fctID == /* AxisFunction.LIST_ACCESS_VALUES */ 91;

                // Techo-object functions are weakly typed
                case 2:
                // Geo-object functions are weakly typed
                case 3:
                    return true;

                default:
                    Trace.TraceError(String.Format("Invalid MC parameter: cls={0}, fct={1}", clsID, fctID));
                    return false;
            }
        }

        /// <summary>
        /// True for user-defined structs. Primitives, enums, decimal and DateTime are excluded,
        /// even though all are value types.
        /// </summary>
        private static bool IsStruct(Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !(type == typeof(decimal)) && !(type == typeof(DateTime)) && !type.IsEnum;
        }

        /// <summary>
        /// Both back ends are built here. RegisterAccess reads the controller type at this point.
        /// The lambda reads jet32.RPC again on every call, so if RPC support changes, routing
        /// follows without recreating this object.
        /// </summary>
        public MCCommunication(MCObjectClass mcObjCls, IJet32Connection jet32)
        {
            rpcAccess        = new RpcAccess(mcObjCls, jet32.RPC);
            registerAccess   = new RegisterAccess(mcObjCls, jet32);
            isMcRpcSupported = () => jet32.RPC != null && jet32.RPC.IsMcRpcSupported ;
        }

        public T ReadValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubID) where T : struct
        {
            // A diagnostic only: the access is traced with a stack trace and still carried out.
            // The key is fctID*100+parID; for example, function 32 with parameter 1 gives 3201.
            // The check runs only when no subindex is given.
            if (SpecialOptions.McxEvalSettings.McxCommunicationCheck && mcSubID == WILDCARD_INT)
            {
                int currParameter = mcFctID * 100 + mcParID;
                switch (currParameter)
                {
                    case 3201:              // MCX - ProfileLimitCycle 1/2
                    case 9101:              // MCX - TechnologyReady
                    case 9107:              // MCX - TechnologyAxisCount
                    case 9109:              // MCX - GeometryCount
                        Trace.WriteLine(string.Format("Mcx: unexpected parameter {0} read access\n.{1}", currParameter, Environment.StackTrace));
                        break;
                }
            }

            // The branches are in the opposite order from the other methods, but the routing is
            // the same: RPC when supported, registers otherwise.
            if ( !isMcRpcSupported() )
            {
                return this.registerAccess.ReadValue<T>(mcObjID, mcFctID, mcParID, mcSubID);
            }
            else
            {
                return this.rpcAccess.ReadValue<T>(mcObjID, mcFctID, mcParID, mcSubID);
            }
        }

        public void WriteValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubID, T value) where T : struct
        {
            // Unlike the read check, this runs whatever the subindex, and it only flags parameter
            // 9101.
            if (SpecialOptions.McxEvalSettings.McxCommunicationCheck)
            {
                int currParameter = mcFctID * 100 + mcParID;
                if (currParameter == 9101)          // MCX - TechnologyReady
                {
                    Trace.WriteLine(string.Format("Mcx: unexpected parameter {0} write access\n.{1}", currParameter, Environment.StackTrace));
                }
            }

            if (isMcRpcSupported())
            {
                this.rpcAccess.WriteValue<T>(mcObjID, mcFctID, mcParID, mcSubID, value);
            }
            else
            {
                this.registerAccess.WriteValue<T>(mcObjID, mcFctID, mcParID, mcSubID, value);
            }
        }

        public void InvokeFunction(int mcObjID, int mcFctID)
        {
            // With no subindex, neither back end writes an index before triggering.
            this.InvokeFunction(mcObjID, mcFctID, WILDCARD_INT);
        }

        public void InvokeFunction(int mcObjID, int mcFctID, int mcSubID)
        {
            if (isMcRpcSupported())
            {
                this.rpcAccess.InvokeFunction(mcObjID, mcFctID, mcSubID);
            }
            else
            {
                this.registerAccess.InvokeFunction(mcObjID, mcFctID, mcSubID);
            }
        }

        /// <summary>
        /// Passes a whole parameter struct. RPC sends it as one block, while registers write it
        /// field by field and then trigger the function.
        /// </summary>
        public void Invoke<T>(int mcObjID, int mcFctID, T value) where T : struct
        {
            if (isMcRpcSupported())
            {
                this.rpcAccess.Invoke<T>(mcObjID, mcFctID, value);
            }
            else
            {
                this.registerAccess.Invoke<T>(mcObjID, mcFctID, value);
            }
        }

        /// <summary>
        /// Logs each public field numbered from 1, matching RegisterAccess.Invoke's parameter
        /// numbers. Fields holding a wildcard are not printed. Field types other than enum, Int32
        /// and Double are not printed either, though they still advance the number.
        /// </summary>
        private static void DebugInvoke<T>(bool isRpc, int mcObjID, int mcFctID, T value) where T : struct
        {
            Trace.WriteLine("================================================================");
            Trace.WriteLine(String.Format("{0}:    MC-Fct = {1}  ({2})", (isRpc ? "RPC" : "Register"), mcFctID, Enum.GetName(typeof(MCAxisFunction), mcFctID)));

            FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
            int fieldCount = 1;
            foreach (FieldInfo field in fields)
            {
                string message = String.Format("- Param {0:00}-{1:00} ({2}) ", mcFctID, fieldCount, field.Name);

                if (field.FieldType.IsEnum)
                {
                    Int32 parVal = Convert.ToInt32(field.GetValue(value));
                    Trace.WriteLineIf(WILDCARD_INT != parVal, String.Format("{0,-40} = {1} ({2}.{3})",
                        message, parVal, field.FieldType.Name, Enum.GetName(field.FieldType, parVal)));
                }
                else 
                if (field.FieldType == typeof(Int32))
                {
                    Int32 parVal = Convert.ToInt32(field.GetValue(value));
                    Trace.WriteLineIf(WILDCARD_INT != parVal, String.Format("{0,-40} = {1}", message, parVal));
                }
                else 
                if (field.FieldType == typeof(Double))
                {
                    Double parVal = Convert.ToDouble(field.GetValue(value));
                    Trace.WriteLineIf(WILDCARD_DOUBLE != parVal, String.Format("{0,-40} = {1}", message, parVal));
                }
                fieldCount++;
            }
            Trace.WriteLine("================================================================");
        }

        #endregion Public: RPC support

        #region Private: RPC access

        /// <summary>
        /// Sends motion-controller requests through IJet32Rpc. Each public method builds an
        /// McRpcHeader from the object class given at construction and picks an RpcMode.
        /// </summary>
        private class RpcAccess
        {
            /// <summary>
            /// Passed to the RpcTarget base as its object and interface numbers for every call.
            /// </summary>
            private const int RPC_MOTION_OBJECT_ID    = -1;
            private const int RPC_MOTION_INTERFACE_ID =  0;

            public RpcAccess(MCObjectClass mcObjCls, IJet32Rpc rpc)
            {
                this.mcObjCls = mcObjCls;
                this.rpc = rpc;
            }

            /// <summary>
            /// The request carries only the header. The answer is decoded into outData as a T,
            /// which becomes the result.
            /// </summary>
            public T ReadValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubId = WILDCARD_INT) where T : struct
            {
                var header = new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, mcParID, mcSubId);
                var outData = new RpcGenericValue<T>();

                RemoteCall(RpcMode.READ_VALUE, new RpcGenericData<McRpcHeader>(header), outData);

                return outData.Value;
            }

            /// <summary>
            /// Parameter and subindex are both wildcards, so the function's values are read back as
            /// one struct T.
            /// </summary>
            protected T ReadValues<T>(int mcObjID, int mcFctID) where T : struct
            {
                var header = new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, WILDCARD_INT, WILDCARD_INT);
                var outData = new RpcItemData<McRpcHeader, T>(header);

                RemoteCall(RpcMode.READ_VALUES, new RpcItemData<McRpcHeader, T>(header), outData);

                return outData.Value;
            }

            /// <summary>
            /// Unlike ReadValues, the input carries the caller's struct alongside the header. The
            /// struct filled in by the controller is returned.
            /// </summary>
            protected T ReadConfigSlope<T>(int mcObjID, int mcFctID, T inStruct) where T : struct
            {
                var header = new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, WILDCARD_INT, WILDCARD_INT);
                var inData = new RpcItemData<McRpcHeader, T>(header, inStruct);
                var outData = new RpcItemData<McRpcHeader, T>(header);

                RemoteCall(RpcMode.READ_VALUES, inData, outData);

                return outData.Value;
            }
            public void WriteValue<T>(int mcObjID, int mcFctID, int mcParID, T value) where T : struct
            {
                this.WriteValue<T>(mcObjID, mcFctID, mcParID, WILDCARD_INT, value);
            }

            /// <summary>
            /// The value travels right after the header. Only a return code comes back, and it is
            /// not examined here.
            /// </summary>
            public void WriteValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubId, T value) where T : struct
            {
                if (DEBUG_COMM)
                {
                    string strSubId = mcSubId == WILDCARD_INT ? string.Empty : string.Format(" SubId={0},", mcSubId);
                    Trace.WriteLine(String.Format("RPC:    Write MC-Fct = {0}  ({1}),{2} P{3}={4}", mcFctID, Enum.GetName(typeof(MCAxisFunction), mcFctID), strSubId, mcParID, value));
                }

                var inData = 
                    new RpcItemData<McRpcHeader, T>(new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, mcParID, mcSubId), value);

                var outData = new RpcGenericData<int>();    // return code only

                RemoteCall(RpcMode.WRITE_VALUE, inData, outData);
            }

            protected void WriteValues<T>(int mcObjID, int mcFctID, T value) where T : struct
            {
                var inData = 
                    new RpcItemData<McRpcHeader, T>(new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, WILDCARD_INT, WILDCARD_INT), value);
                var outData = new RpcGenericData<int>();

                RemoteCall(RpcMode.WRITE_VALUES, inData, outData);
            }

            /// <summary>
            /// The in and out blocks are both built from the header and value. What the controller
            /// writes back into outData is not returned to the caller.
            /// </summary>
            protected void InvokeAndEvaluate<T>(int mcObjID, int mcFctID, T value) where T : struct
            {
                var header = new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, WILDCARD_INT, WILDCARD_INT);
                var inData = new RpcItemData<McRpcHeader, T>(header, value);
                var outData = new RpcItemData<McRpcHeader, T>(header, value);

                RemoteCall(RpcMode.INVOKE_EVALUATE, inData, outData);
            }

            /// <summary>
            /// An RPC invocation is a write of Int32 1 to parameter 0, with the subindex if one is
            /// given. Unlike the register path, it does not wait on a busy bit.
            /// </summary>
            public void InvokeFunction(int mcObjID, int mcFctID, int mcSubID)
            {
                this.WriteValue<Int32>(mcObjID, mcFctID, 0, mcSubID, 1);
            }

            public void Invoke<T>(int mcObjID, int mcFctID, T value) where T : struct
            {
                if (DEBUG_COMM)
                {
                    DebugInvoke(true, mcObjID, mcFctID, value);
                }

                // Parameter and subindex are wildcards, so the struct is taken as the function's
                // full argument block.
                var inData = 
                    new RpcItemData<McRpcHeader, T>(new McRpcHeader((int)this.mcObjCls, mcObjID, mcFctID, WILDCARD_INT, WILDCARD_INT), value);
                var outData = new RpcGenericData<int>();

                RemoteCall(RpcMode.INVOKE, inData, outData);
            }

            /// <summary>
            /// The RpcMode becomes the target's function number. The RPC return value is passed
            /// back, but every caller here discards it.
            /// </summary>
            private int RemoteCall(RpcMode rpcMode, RpcData inData, RpcData outData)
            {
                var target = new McRpcTarget(rpcMode);
                return this.rpc.RemoteCall(target, inData, outData, null);
            }

#pragma warning disable  0169, 0649
            /// <summary>
            /// The memory layout is RetVal, ClsId, ObjId, FctId, SubId, ParId. SubId precedes
            /// ParId, while the constructor takes parameter before subindex.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 4)]
            private struct McRpcHeader
            {
                public int RetVal;
                public int ClsId;
                public int ObjId;
                public int FctId;
                public int SubId;
                public int ParId;

                public McRpcHeader(int mcClsId, int mcObjId, int mcFctId, int mcParId = WILDCARD_INT, int mcSubId = WILDCARD_INT)
                {
                    // RetVal starts as the wildcard; ParId and SubId default to the wildcard too.
                    RetVal = WILDCARD_INT;
                    ClsId = mcClsId;
                    ObjId = mcObjId;
                    FctId = mcFctId;
                    SubId = mcSubId;
                    ParId = mcParId;
                }
            }
#pragma warning restore 0169, 0649

            private class McRpcTarget : RpcTarget
            {
                /// <summary>
                /// Each target uses the fixed motion object and interface numbers; only the mode
                /// varies per call.
                /// </summary>
                public McRpcTarget(RpcMode rpcFunctionNo)
                    : base(RPC_MOTION_OBJECT_ID, RPC_MOTION_INTERFACE_ID, (int)rpcFunctionNo)
                {
                }
            }

            readonly MCObjectClass mcObjCls;
            readonly IJet32Rpc rpc;
        }

        #endregion RPC access

        #region Private: Helper

        /// <summary>
        /// WILDCARD_INT equals int.MaxValue and WILDCARD_DOUBLE equals double.MaxValue. A field
        /// holding either is skipped in register mode and in debug output. In an RPC header, they
        /// mean no parameter or no subindex.
        /// </summary>
        internal const int WILDCARD_INT = 0x7fffffff;
        internal const double WILDCARD_DOUBLE = +1.7976931348623158E+308;

        /// <summary>
        /// Turns on the trace output in the write, invoke and busy-wait paths. As a static readonly
        /// false, those branches never run.
        /// </summary>
        static readonly bool DEBUG_COMM = false;

        // ----------------------------------------------------------------------------------------
        //
        // For 1.11.00.014
        //
        // >  FB_05_00: Bugfix since firmware 1.11.000.108: Maximale Datenmenge für DP-RAM-Interface erhöht
        // >  FB_03_00: Symbol MP_1181 (Height)   im libjet/jcmotion.h: statt '_u8' jetzt '_s32' und '_t_mp_s32'
        //
        static readonly Version RpcMinOsVersionJC4xx = new Version(1, 11, 00, 014);

        // ----------------------------------------------------------------------------------------
        //
        // alle 1.20 werden wir sowieso schon angepasst haben/müssen...
        // deshalb bez. der Versionen ebenso > 1.19.17 in Anspruch nehmen/frei geben (=> WS 2013/14)
        //
        static readonly Version RpcMinOsVersionJC9xx = new Version(1, 19, 00, 014);

        readonly RpcAccess rpcAccess;
        readonly RegisterAccess registerAccess;
        /// <summary>
        /// Evaluated on every call, so each operation picks its route from the RPC state at that
        /// moment.
        /// </summary>
        readonly Func<bool> isMcRpcSupported;

        #endregion Private: Helper

        #region Private: Register Access
        /// <summary>
        /// Performs motion-controller access through plain registers. It derives register numbers
        /// from the controller type description and uses busy polling to learn when an invoked
        /// function has finished.
        /// </summary>
        private class RegisterAccess
        {
            public RegisterAccess(MCObjectClass mcObjCls, IJet32Connection jet32)
            {
                // The controller type is resolved once. Register layout and object offsets for
                // this instance come from it.
                int ctrlVal = jet32.ConnectionParameter.ControllerType;

                this.mcObjCls   = mcObjCls;
                this.jet32      = jet32;
                this.regAccess  = jet32.Register;
                this.ctrl       = ControllerType.Get(ctrlVal);

                // Setup and axis objects use their IDs directly. Techno and geo IDs are shifted by
                // controller-specific offsets, so callers pass IDs counted within their own class.
                switch (mcObjCls)
                {
                    case MCObjectClass.Setup:
                        this.offsetObjId = 0;
                        break;

                    case MCObjectClass.Axis:
                        this.offsetObjId = 0;
                        break;

                    case MCObjectClass.Techno:
                        this.offsetObjId = ctrl.Motion.MC.OffsetTechnoID;
                        break;

                    case MCObjectClass.Geo:
                        this.offsetObjId = ctrl.Motion.MC.OffsetGeoID;
                        break;
                }
                // The offset is folded in here. IsBusy then only adds the caller's object ID.
                this.busyRegisterBase = ctrl.Motion.MC.Register.Busy + (uint)offsetObjId;
            }

            public T ReadValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubID = WILDCARD_INT) where T : struct
            {
                // The subindex must be in place before the value register is accessed, so this
                // call comes first.
                SetIndex(mcObjID, mcFctID, mcSubID);

                uint registerNo = GetRegisterNo(mcObjID, mcFctID, mcParID);

                return regAccess.ReadValue<T>(registerNo);
            }

            public void WriteValue<T>(int mcObjID, int mcFctID, int mcParID, T value) where T : struct
            {
                this.WriteValue<T>(mcObjID, mcFctID, mcParID, WILDCARD_INT, value);
            }

            /// <summary>
            /// Like reads, a write sets the subindex first. A wildcard subindex leaves the index
            /// register untouched.
            /// </summary>
            public void WriteValue<T>(int mcObjID, int mcFctID, int mcParID, int mcSubID, T value) where T : struct
            {
                if (DEBUG_COMM)
                {
                    string strSubId = mcSubID == WILDCARD_INT ? string.Empty : string.Format(" SubId={0},", mcSubID);
                    Trace.WriteLine(String.Format("Register:    Write MC-Fct = {0}  ({1}),{2} P{3}={4}", mcFctID, Enum.GetName(typeof(MCAxisFunction), mcFctID), strSubId, mcParID, value));
                }

                SetIndex(mcObjID, mcFctID, mcSubID);

                uint registerNo = GetRegisterNo(mcObjID, mcFctID, mcParID);

                regAccess.WriteValue<T>(registerNo, value);
            }

            public void InvokeFunction(int mcObjID, int mcFctID)
            {
                this.InvokeFunction(mcObjID, mcFctID, WILDCARD_INT);
            }

            public void InvokeFunction(int mcObjID, int mcFctID, int mcSubID)
            {
                if (DEBUG_COMM)
                {
                    Trace.WriteLine(String.Format("Register:    Invoke MC-Fct = {0}  ({1})", mcFctID, Enum.GetName(typeof(MCAxisFunction), mcFctID)));
                }

                // The index is written here. The write below uses the wildcard-subindex overload,
                // so it does not write the index a second time.
                SetIndex(mcObjID, mcFctID, mcSubID);

                // Writing 1 to the function's parameter 0 register starts the function. The method
                // then waits up to 1500 ms for its busy bit to clear.
                this.WriteValue<Int32>(mcObjID, mcFctID, 0, 1);

                WaitWhileBusy(mcObjID, 1500);
            }

            /// <summary>
            /// Each Int32, enum or double field is written to the parameter numbered by its
            /// position, counted from 1. Example: AxisMoveHaltParam with HaltMode Normal and
            /// Deceleration set to WILDCARD_DOUBLE writes 1 to parameter 1, skips parameter 2, then
            /// triggers the function. Other field types are not written but still advance the
            /// count.
            /// </summary>
            public void Invoke<T>(int mcObjID, int mcFctID, T value) where T : struct
            {
                if (DEBUG_COMM)
                {
                    DebugInvoke(false, mcObjID, mcFctID, value);
                }

                FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
                int fieldCount = 1;
                foreach (FieldInfo field in fields)
                {
                    if (field.FieldType == typeof(Int32) || field.FieldType.IsEnum)
                    {
                        Int32 val = Convert.ToInt32(field.GetValue(value));
                        if (WILDCARD_INT != val )
                        {
                            this.WriteValue<Int32>(mcObjID, mcFctID, fieldCount, val);
                        }
                    }
                    else 
                    if (field.FieldType == typeof(Double))
                    {
                        Double val = Convert.ToDouble(field.GetValue(value));
                        if (WILDCARD_DOUBLE != val)
                        {
                            this.WriteValue<Double>(mcObjID, mcFctID, fieldCount, val);
                        }
                    }
                    fieldCount++;
                }
                // Called without a subindex, so the trigger writes no index before the busy wait.
                InvokeFunction(mcObjID, mcFctID);
            }

            /// <summary>
            /// Adds the class offset to the object ID before asking the controller description for
            /// the register number.
            /// </summary>
            private uint GetRegisterNo(int mcObjID, int mcFctID, int mcParID)
            {
                int newMcObjID = mcObjID + offsetObjId;
                var mcReg = ctrl.Motion.MC.GetRegister(newMcObjID, mcFctID, mcParID);
                return mcReg;
            }
            
            /// <summary>
            /// For indexed access, the subindex goes into the function's parameter 1 register. A
            /// wildcard means no index is written.
            /// </summary>
            private void SetIndex(int mcObjID, int mcFctID, int mcSubID)
            {
                if (mcSubID != WILDCARD_INT)
                {
                    var registerNo = GetRegisterNo(mcObjID, mcFctID, 1);
                    regAccess.WriteValue<Int32>(registerNo, mcSubID);
                }
            }

            /// <summary>
            /// Returns false once the connection is not open, which ends any wait. Otherwise it
            /// reads bit 0 of the busy register at busyRegisterBase plus the object ID.
            /// </summary>
            private bool IsBusy(int mcObjID)
            {
                bool connActive = (jet32.ConnectionState == JetConnectionState.Open);

                var registerNo = busyRegisterBase + (uint)mcObjID;
                return connActive && regAccess.ReadBoolValue(registerNo, 0);
            }

            /// <summary>
            /// A 10 ms pause comes before the first poll. A timeout is swallowed, so the caller
            /// continues as if the function had finished; it is traced only when DEBUG_COMM is set.
            /// </summary>
            private void WaitWhileBusy(int mcObjID, int timeout)
            {
                try
                {
                    Thread.Sleep(10);
                    WaitWhileTrue(() => IsBusy(mcObjID), timeout);
                }
                catch (Exception)
                {
                    Trace.WriteLineIf(DEBUG_COMM, "Timeout while waiting for MC busy");
                }
            }

            /// <summary>
            /// Polls every 100 ms. A timeout of zero or less waits with no limit. Example: with
            /// 1500 ms and a bit that stays set, the throw happens at the first check after 1.5 s,
            /// roughly sixteen polls in.
            /// </summary>
            private void WaitWhileTrue(Func<bool> predicate, int timeout)
            {
                TimeSpan dtout = new TimeSpan(0, 0, 0, 0, timeout);
                DateTime t0 = DateTime.Now;
                while (predicate())
                {
                    Thread.Sleep(100);
                    if (timeout > 0)
                    {
                        if (DateTime.Now.Subtract(t0) > dtout)
                            throw new TimeoutException("Timeout exceeded");
                    }
                }
            }

            readonly MCObjectClass mcObjCls;
            readonly IJet32Connection jet32;
            readonly IJet32Register regAccess;
            readonly ControllerType ctrl;
            readonly int offsetObjId;
            /// <summary>
            /// The busy register address for object 0 of this class, with the class offset already
            /// included.
            /// </summary>
            readonly uint busyRegisterBase;
        }
        #endregion Register Access
    }
}
