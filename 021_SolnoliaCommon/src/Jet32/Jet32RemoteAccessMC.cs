/*
 * Gives read and write access to one motion-control parameter by forwarding each call to a
 * MotionControl built on the given connection. The parameter is fixed at construction by its
 * class, object number, function and parameter numbers. Only int and double values are passed
 * through. Failures are traced when the developer-mode option is on and then rethrown to the
 * caller. The display name is the registration text, with the address added when developer mode is
 * on.
 */
using System;
using System.Diagnostics;
using Solnolia.Common.Jet32.Rpc;

namespace Solnolia.Common.Jet32
{
    public class Jet32RemoteAccessMC : IJet32RemoteAccess
    {
        readonly MotionControl _mc;
        readonly int _mcCls;
        readonly int _mcObjNo;
        readonly int _mcFct;
        readonly int _mcPar;
        private readonly bool _isDefault;

        public Jet32RemoteAccessMC(IJet32Connection jet32, int mcCls, int mcObjNo, int mcFct, int mcPar, string regInfo, bool isDefault)
        {
            _mc = new MotionControl(jet32);

            _mcCls = mcCls;
            _mcObjNo = mcObjNo;
            _mcFct = mcFct;
            _mcPar = mcPar;
            _isDefault = isDefault;

            DisplayName = string.Empty;
            ClipboardText = string.Empty;

            DisplayName = regInfo;
            // In developer mode the address goes on a second line: class 1, object 2, function 5
            // and parameter 7 give "MC-RPC: AXIS, ObjNo=2, Fct=05, Par=07".
            if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
                DisplayName += string.Format("\nMC-RPC: {0}, ObjNo={1}, Fct={2:00}, Par={3:00}", MCClass, mcObjNo, mcFct, mcPar);
        }

        public bool IsDefault { get { return _isDefault; } }
        public string DisplayName { get; private set; }
        public string ClipboardText { get; private set; }

        public T ReadValue<T>()
        {
            try
            {
                // The method branches on T because the underlying read is limited to structs. The
                // typed result is boxed and converted back to T. Any other T returns default(T)
                // without contacting the controller.
                if (typeof(T) == typeof(int))
                    return (T)Convert.ChangeType(_mc.ReadValue<int>(_mcCls, _mcObjNo, _mcFct, _mcPar), typeof(T));
                else if (typeof(T) == typeof(double))
                    return (T)Convert.ChangeType(_mc.ReadValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar), typeof(T));

                return default(T);
            }
            catch (Exception)
            {
                var logMsg = string.Format("MC Read failed for CLS={0}, OBJ={1}, FCT={2}, PAR={3}", _mcCls, _mcObjNo, _mcFct, _mcPar);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, logMsg);
                // throw; rethrows the original exception and keeps its stack trace.
                throw;
            }
        }

        public void WriteValue<T>(T value)
        {
            try
            {
                if (typeof(T) == typeof(int))
                {
                    _mc.WriteValue<int>(_mcCls, _mcObjNo, _mcFct, _mcPar, Convert.ToInt32(value));
                    return;
                }
                else if (typeof(T) == typeof(double))
                {
                    _mc.WriteValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar, Convert.ToDouble(value));
                    return;
                }

            }
            catch (Exception)
            {
                var logMsg = string.Format("MC Write failed for CLS={0}, OBJ={1}, FCT={2}, PAR={3} # Value={4}", _mcCls, _mcObjNo, _mcFct, _mcPar, value);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, logMsg);
                throw;
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        private string MCClass
        {
            get
            {
                switch (_mcCls)
                {
                    case 0:
                        return "SETUP";
                    case 1:
                        return "AXIS";
                    case 2:
                        return "TECHNO";
                    case 3:
                        return "GEO";
                    default:
                        return "???";
                }
            }
        }
    }
}
