/*
 * Reads and writes one motion-control parameter over a Jet32 connection, addressed by a class,
 * object, function and parameter number that are fixed at construction. Each read or write passes
 * these four numbers unchanged to a MotionControl wrapper built on the given connection, and only
 * int and double are handled. A failure is traced with its address in developer mode and then
 * rethrown. In developer mode the display name, which ToString also returns, shows the address;
 * otherwise it stays empty.
 */
using Solnolia.Common.Jet32.Rpc;
using System;
using System.Diagnostics;

namespace Solnolia.Common.Jet32
{
	/// <summary>
	/// Allgemeiner Zugriff auf Motion-Control-Strukturen,
    /// basierend auf Jet32-RPC.
	/// </summary>
    public class Jet32RemoteAccessRpcMC : IJet32RemoteAccess
    {
        private readonly MotionControl _mc;
        private readonly int _mcCls, _mcObjNo, _mcFct, _mcPar;
        private readonly bool _isDefault;

        public Jet32RemoteAccessRpcMC(IJet32Connection jet32, int mcCls, int mcObjNo, int mcFct, int mcPar, bool isDefault)
        {
            _mc = new MotionControl(jet32);
            _mcCls = mcCls;
            _mcObjNo = mcObjNo;
            _mcFct = mcFct;
            _mcPar = mcPar;
            _isDefault = isDefault;

            DisplayName = string.Empty;
            ClipboardText = string.Empty;

            // Im entwicklungsmodus zusätzliche Informatonen liefern:
            if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
            {
                // For example, class 1, object 3, function 5 and parameter 7 give "MC-RPC: AXIS,
                // ObjNo=3, Fct=05, Par=07", because the 00 format pads to two digits.
                DisplayName = string.Format("MC-RPC: {0}, ObjNo={1}, Fct={2:00}, Par={3:00}",
                                            MCClass, mcObjNo, mcFct, mcPar);
            }
        }

        public bool IsDefault => _isDefault;

        public string DisplayName { get; private set; }
        public string ClipboardText { get; private set; }

        public T ReadValue<T>()
        {
            try
            {
                if (typeof(T) == typeof(int))
                {
                    return (T)Convert.ChangeType(_mc.ReadValue<int>(_mcCls, _mcObjNo, _mcFct, _mcPar), typeof(T));
                }
                else if (typeof(T) == typeof(double))
                {
                    return (T)Convert.ChangeType(_mc.ReadValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar), typeof(T));
                }
                else
                {
                    // Any type other than int or double makes no remote call and returns its
                    // default, such as null or false.
                    return default(T);
                }
            }
            catch (Exception)
            {
                var msg = string.Format("MC Read failed for CLS={0}, OBJ={1}, FCT={2}, PAR={3}",
                                        _mcCls, _mcObjNo, _mcFct, _mcPar);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                // The bare throw keeps the original exception and stack trace, and the trace line
                // is written only in developer mode.
                throw;
            }
        }

        public void WriteValue<T>(T value)
        {
            try
            {
                // As in ReadValue, any other type makes no call and raises no error.
                if (typeof(T) == typeof(int))
                {
                    _mc.WriteValue<int>(_mcCls, _mcObjNo, _mcFct, _mcPar, Convert.ToInt32(value));
                }
                else if (typeof(T) == typeof(double))
                {
                    _mc.WriteValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar, Convert.ToDouble(value));
                }
            }
            catch (Exception)
            {
                var msg = string.Format("MC Write failed for CLS={0}, OBJ={1}, FCT={2}, PAR={3} # Value={4}",
                                        _mcCls, _mcObjNo, _mcFct, _mcPar, value);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                throw;
            }
        }

        public override string ToString() => DisplayName;

        private string MCClass
        {
            get
            {
                switch (_mcCls)
                {
                    case 0: return "SETUP";
                    case 1: return "AXIS";
                    case 2: return "TECHNO";
                    case 3: return "GEO";
                }
                // Any class number outside 0 to 3 is shown as "???" and affects only the display
                // name.
                return "???";
            }
        }
    }
}
