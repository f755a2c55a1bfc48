/*
 * Holds the entry point to the motion controller library and the remote-access proxies for its
 * data items. Mcx builds one McxConnection and one McxCommunication, then gives that communication
 * object to four user APIs. SetConnection later swaps the underlying Jet32 link without rebuilding
 * any of them. CreateParameterProxy checks an item id and returns one of two proxies. Five fixed
 * ids get a read-only MetaDataProxy computed from version and state reads. Every other id is
 * parsed into class, function and parameter numbers, and its ParameterProxy reads and writes Int32
 * or Double values. McxObjectUID is a value-style key of object class plus number.
 */
using System;
using System.Diagnostics;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Two instances are equal when both Class and ID match. The hash comes from the cached text,
    /// so equal instances always hash alike.
    /// </summary>
    public class McxObjectUID
    {
        private readonly string _toString;

        public McxObjectUID(MCObjectClass mcClass, int objID)
        {
            this.Class = mcClass;
            this.ID = objID;

            // For example, Axis and 3 give "Axis-3". If the class value is not a named enum
            // member, Enum.GetName returns null and the text becomes "-3".
            _toString = string.Format("{0}-{1}", Enum.GetName(typeof(MCObjectClass), this.Class), this.ID);
        }

        // --- Public properties ---
        public MCObjectClass Class { get; }
        public int ID { get; }

        public override bool Equals(object obj)
        {
            var uid = obj as McxObjectUID;
            // Anything that is not a McxObjectUID, including null, compares unequal.
            return uid != null && object.Equals(this.Class, uid.Class) && object.Equals(this.ID, uid.ID);
        }

        public override int GetHashCode()
        {
            return _toString.GetHashCode();
        }

        public override string ToString()
        {
            return _toString;
        }
    }




    /// <summary>
    /// Owns the connection and communication objects and exposes the four user APIs, which share
    /// them.
    /// </summary>
    public class Mcx
    {
        private readonly McxConnection _mcxConnection;
        private readonly McxCommunication _mcxCommunication;

        // --- Public interface ---
        /// <summary>
        ///  Create a proxy object for the motion controller (MC) library
        /// </summary>

        public static Mcx CreateMcxProxy(IJet32Connection jet32Connection)
        {
            // The constructor is private, so this factory is the only way to obtain an Mcx.
            return new Mcx(new McxConnection(jet32Connection));
        }

        private Mcx(McxConnection mcxConnection)
        {
            this._mcxConnection = mcxConnection;
            // The communication object must exist before the APIs, because each API constructor
            // receives it.
            this._mcxCommunication = new McxCommunication(mcxConnection);

            this.McxApi = new McxUserApi(this._mcxCommunication);
            this.AxisApi = new McxAxisUserApi(this._mcxCommunication);
            this.TechnoApi = new McxTechnoUserApi(this._mcxCommunication);
            this.GeoApi = new McxGeoUserApi(this._mcxCommunication);

        }

        // SetConnection allows to create the proxy while the connection is still unassigned.
        // We use this to implement "ReGain connection" to survive a power off / power on cycle.
        public void SetConnection(IJet32Connection ctrlConnection)
        {
            // The update goes to the same McxConnection object that was given to McxCommunication
            // at construction, so the existing API instances stay in place.
            this._mcxConnection.SetConnection(ctrlConnection);
        }

        public Version ReadVersion()
        {
            return this._mcxCommunication.ReadVersion();
        }


        // --- Public properties ---
        public McxUserApi McxApi { get; }
        public McxAxisUserApi AxisApi { get; }
        public McxTechnoUserApi TechnoApi { get; }
        public McxGeoUserApi GeoApi { get; }

        /// <summary>Creates a proxy that provides abstract parameter access</summary>
        public static IJet32RemoteAccess CreateParameterProxy(McxCommunication mcxComm, string itemId, int objId, int subId, string regInfo, bool isDefault)
        {
            // Forwards to the private nested factory; this method is the only way to reach it from
            // outside Mcx.
            return ParameterProxyFactory.CreateParameterProxy(mcxComm, itemId, objId, subId, regInfo, isDefault);
        }

        // --- Internal helper classes ---
        private class ParameterProxyFactory
        {
            /// <summary>
            /// A function to create the parameter proxy, it handles special virtual items
            /// </summary>
            public static IJet32RemoteAccess CreateParameterProxy(McxCommunication mcxComm, string itemId, int objId, int subId, string regInfo, bool isDefault)
            {
                // CASE: itemID not available #########################################################
                if (!MCDataItemInfo.Exists(itemId))
                { 
                    // Ids unknown to MCDataItemInfo are rejected before the virtual-id and parse
                    // checks.
                    throw new ArgumentException("Invalid Mcx item id: "+itemId);
                }

                // CASE: itemID refers directly to an virtual item
                if (itemId == "VIRT.MC.Version" ||
                    itemId == "MC.VersionHigh" ||
                    itemId == "MC.VersionLow" ||
                    itemId == "MCX.Version" ||
                    itemId == "MCX.OperatingState")
                {
                    // These five ids have no controller parameter address; their values are
                    // computed from version or state reads.
                    return new MetaDataProxy(mcxComm, itemId);
                }

                // according to specification, all other cary cls, objno, fct, par, sub as part of itemId
                var paramUID = MCDataItemInfo.MCParamUID.Parse(itemId);
                // A known id that Parse cannot split into address parts is rejected with the same
                // message.
                if (paramUID == null)
                {
                    throw new ArgumentException("Invalid Mcx item id: " + itemId);
                }

                // CASE: normal parameter case
                return new ParameterProxy(mcxComm, paramUID, objId, subId, regInfo, isDefault);
            }

            // ----------------------
            private class ParameterProxy: IJet32RemoteAccess
            {
                /// <summary>
                /// Class, function and parameter numbers come from the parsed item id; the object
                /// number and sub index come from the caller.
                /// </summary>
                private readonly McxCommunication _mc;
                private readonly MCObjectClass _mcCls;
                private readonly int _mcObjNo;
                private readonly int _mcFct;
                private readonly int _mcPar;
                private readonly int _mcSub;
                private readonly bool _isDefault;

                public ParameterProxy(McxCommunication jet32, MCDataItemInfo.MCParamUID paramUID, int mcObjNo, int mcSub,  string regInfo, bool isDefault)
                {
                    _mc = jet32;
                    // Enum.ToObject converts the numeric class even if it is not a named member.
                    _mcCls = (MCObjectClass)Enum.ToObject(typeof(MCObjectClass), paramUID.ObjClass);
                    _mcFct = paramUID.FctNo;
                    _mcPar = paramUID.ParamNo;
                    _mcObjNo = mcObjNo;
                    _mcSub = mcSub;
                    _isDefault = isDefault;

                    DisplayName = string.Empty;
                    ClipboardText = string.Empty;

                    // The empty assignment above is overwritten here. In developer mode an address
                    // line is appended, where {2:00} pads to two digits, for example function 5
                    // shows as "Fct=05".
                    DisplayName = regInfo;
                    if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
                        DisplayName += string.Format("\nMC-RPC: {0}, ObjNo={1}, Fct={2:00}, Par={3:00}, Sub={4:00}", _mcCls, mcObjNo, _mcFct, _mcPar, _mcSub);
                }

                public bool IsDefault => _isDefault;

                public string DisplayName { get; private set; }
                public string ClipboardText { get; private set; }

                public S ReadValue<S>()
                {
                    // Parameter number 0 returns default(S), for example 0 for Int32, without
                    // contacting the controller.
                    if (_mcPar == 0)
                        return default(S);

                    try
                    {
                        // Only Int32 and Double are read. Any other S returns default(S), and the
                        // typed result is converted back to S through Convert.ChangeType.
                        if (typeof(S) == typeof(Int32))
                        {
                            return (S)Convert.ChangeType(_mc.ReadValue<Int32>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub), typeof(S));
                        }
                        else if (typeof(S) == typeof(Double))
                        {
                            return (S)Convert.ChangeType(_mc.ReadValue<Double>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub), typeof(S));
                        }
                        return default(S);
                    }
                    catch (Exception)
                    {
                        // The address is traced only in developer mode. The bare throw rethrows
                        // the original exception with its stack intact.
                        var msg = $"MC Read failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub}";
                        Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                        throw;
                    }
                }

                public void WriteValue<S>(S value)
                {
                    try
                    {
                        if (typeof(S) == typeof(Int32))
                        {
                            _mc.WriteValue<Int32>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, Convert.ToInt32(value));
                        }
                        else if (typeof(S) == typeof(Double))
                        {
                            _mc.WriteValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, Convert.ToDouble(value));
                        }
                    }
                    catch (Exception)
                    {
                        var msg = $"MC Write failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub} # Value={value}";
                        Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                        throw;
                    }
                }

                public override string ToString()
                {
                    return DisplayName;
                }
            }

            // ----------------------
            private class MetaDataProxy: IJet32RemoteAccess
            {
                private readonly McxCommunication _mcxComm;
                private readonly bool _isDefault;
                private readonly string _itemID;

                public MetaDataProxy(McxCommunication mcxComm, string itemId)
                {
                    _mcxComm = mcxComm;
                    // Virtual items always report IsDefault as true.
                    _isDefault = true;
                    _itemID = itemId;

                    DisplayName = _itemID;
                    ClipboardText = string.Empty;
                }

                public bool IsDefault => _isDefault;

                public string DisplayName { get; private set; }
                public string ClipboardText { get; private set; }

                public S ReadValue<S>()
                {
                    switch (_itemID)
                    {
                        case "VIRT.MC.Version":
                            return (S)Convert.ChangeType(_mcxComm.ReadVersion().ToString(), typeof(S));
                        case "MC.VersionHigh":
                            var versionHigh = _mcxComm.ReadVersion();
                            // Major and minor are packed into one number: version 3.12 gives
                            // 3*100+12 = 312.
                            return (S)Convert.ChangeType(versionHigh.Major * 100 + versionHigh.Minor, typeof(S));
                        case "MC.VersionLow":
                            var versionLow = _mcxComm.ReadVersion();
                            // Build and revision are packed the same way: build 4 and revision 7
                            // give 407.
                            return (S)Convert.ChangeType(versionLow.Build * 100 + versionLow.Revision, typeof(S));
                        case "MCX.Version":
                            // This gives the same version string as "VIRT.MC.Version".
                            return (S)Convert.ChangeType(_mcxComm.ReadVersion().ToString(), typeof(S));
                        case "MCX.OperatingState":
                            return (S)Convert.ChangeType(_mcxComm.ReadState(), typeof(S));
                        default:
                            // The factory builds this proxy only for the five ids above, so this
                            // branch is not reached through it.
                            return default(S);
                    }
                }

                /// <summary>
                /// Writes to virtual items are ignored, because their values are only computed from
                /// reads.
                /// </summary>
                public void WriteValue<S>(S value)
                {
                }

                public override string ToString()
                {
                    return DisplayName;
                }
            }
        }
    }

}
