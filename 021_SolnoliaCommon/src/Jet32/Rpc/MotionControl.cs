/*
 * Sends motion-control parameter reads and writes over a Jet32 connection through one of two
 * communication channels: one for the setup object class and one for the axis class. Requests for
 * any other class read as default(T) and write nothing. The class also exposes the motion-control
 * version, an axis user API bound to the axis channel, and a check of which axis functions are
 * supported.
 */
using System;
using Solnolia.Common.Jet32.Rpc.MC;

namespace Solnolia.Common.Jet32.Rpc
{
    public class MotionControl
    {
        private readonly MCAxisUserAPI axis;

        private readonly MCCommunication mcCommMcx;
        private readonly MCCommunication mcCommAxis;

        #region ctor

        public MotionControl(IJet32Connection jet32)
        {
            mcCommMcx = new MCCommunication(MCCommunication.MCObjectClass.Setup, jet32);
            mcCommAxis = new MCCommunication(MCCommunication.MCObjectClass.Axis, jet32);

            axis = new MCAxisUserAPI(mcCommAxis);
        }

        #endregion

        // Get the Motion Control version
        public Version Version
        {
            get
            {
                // NumberUtilities.IntToVersion converts the raw integer. int.MaxValue is the same
                // sub ID that the overloads below pass when none is given.
                int intVer = this.mcCommMcx.ReadValue<int>(0, 10, 3, int.MaxValue);
                
                return NumberUtilities.IntToVersion(intVer);
            }
        }

        #region Interface IJet32RemoteAccessMC

        public T ReadValue<T>(int mcCls, int mcObjID, int mcFctID, int mcParID) where T : struct
        {
            return ReadValue<T>(mcCls, mcObjID, mcFctID, mcParID, int.MaxValue);
        }

        public T ReadValue<T>(int mcCls, int mcObjID, int mcFctID, int mcParID, int mcSubID) where T : struct
        {
            switch (mcCls)
            {
                case (int)MCCommunication.MCObjectClass.Setup:
                    // For the setup class the object ID argument is ignored and the class value
                    // itself goes in its place. The axis class passes the caller's object ID.
                    return mcCommMcx.ReadValue<T>((int)MCCommunication.MCObjectClass.Setup, mcFctID, mcParID, mcSubID);
                case (int)MCCommunication.MCObjectClass.Axis:
                    return mcCommAxis.ReadValue<T>(mcObjID, mcFctID, mcParID, mcSubID);
                default:
                    return default(T);
            }
        }

        public void WriteValue<T>(int mcCls, int mcObjID, int mcFctID, int mcParID, T value) where T : struct
        {
            WriteValue<T>(mcCls, mcObjID, mcFctID, mcParID, int.MaxValue, value);
        }

        public void WriteValue<T>(int mcCls, int mcObjID, int mcFctID, int mcParID, int mcSubID, T value) where T : struct
        {
            // An unknown class falls through the switch with no write and no error.
            switch (mcCls)
            {
                case (int)MCCommunication.MCObjectClass.Setup:
                    mcCommMcx.WriteValue<T>((int)MCCommunication.MCObjectClass.Setup, mcFctID, mcParID, mcSubID, value);
                    break;
                case (int)MCCommunication.MCObjectClass.Axis:
                    mcCommAxis.WriteValue<T>(mcObjID, mcFctID, mcParID, mcSubID, value);
                    break;
            }
        }


        public MCAxisUserAPI Axis
        {
            get { return axis; }
        }

        #endregion


        public static class Mcx
        {
            /// <summary>
            /// Check known motion control errors
            /// </summary>
            public static bool IsSupported(MCAxisFunction mcAxisFct)
            {
                // Returns false for the four listed axis functions and true for every other value.
                switch (mcAxisFct)
                {
                    case MCAxisFunction.ControlTorque:
                    case MCAxisFunction.ControlAutoSetup:
                    case MCAxisFunction.ConfigDrive:
                    case MCAxisFunction.ConfigControl:
                        return false;
                    
                    default:return true;
                }
            }
        }
    }
}
