/*
 * Turns each axis operation into one call on the inherited invocation helpers, tagged with the
 * axis number and an AxisFunction code. Operations that carry data pass a typed parameter object
 * through Invoke<T>. Operations without data go through InvokeFunction with WILDCARD_INT as the
 * argument. UserInactive alone depends on the controller generation read from mcxCommunication.
 * The four convenience methods at the end fill an AxisSetHomeParam with a chosen SetRefOption and
 * route it through SetHome, so they all share the one SetHome function.
 */
namespace Solnolia.Motion.McxProxy
{
    using System;

    //
    // Motion controller user API for axis objects
    //
    public class McxAxisUserApi : McxUserApiBase<AxisFunction, AxisParameter>
    {
        /// <summary>
        /// Passing MCObjectClass.Axis to the base fixes the object class for every call made
        /// through this instance; the McxCommunication is the same one Mcx hands to its other user
        /// APIs.
        /// </summary>
        public McxAxisUserApi(McxCommunication mcxCommunication): base(MCObjectClass.Axis, mcxCommunication)
        { }

        // ----------------
        #region Function API ...
        public void MovePtp(int mcAxId, AxisMovePtpParam param)
        {
            // mcAxId picks the axis on the controller; the parameter object is passed as is, with
            // no checks here.
            this.Invoke<AxisMovePtpParam>(mcAxId, AxisFunction.MovePtp, param);
        }

        public void MoveVelocity(int mcAxId, AxisMoveVelocityParam param)
        {
            this.Invoke<AxisMoveVelocityParam>(mcAxId, AxisFunction.MoveVelocity, param);
        }

        public void MoveHalt(int mcAxId, AxisMoveHaltParam param)
        {
            this.Invoke<AxisMoveHaltParam>(mcAxId, AxisFunction.MoveHalt, param);
        }

        public void MoveSpeed(int mcAxId, AxisNewSpeedParam param)
        {
            this.Invoke<AxisNewSpeedParam>(mcAxId, AxisFunction.MoveSpeed, param);
        }

        public void MoveAcceleration(int mcAxId, AxisNewAccelerationParam param)
        {
            this.Invoke<AxisNewAccelerationParam>(mcAxId, AxisFunction.MoveAcceleration, param);
        }

        public void MoveDeceleration(int mcAxId, AxisNewDecelerationParam param)
        {
            this.Invoke<AxisNewDecelerationParam>(mcAxId, AxisFunction.MoveDeceleration, param);
        }

        public void MoveHome(int mcAxId)
        {
            // Homing needs no parameter object here, so WILDCARD_INT fills the argument slot, as
            // in the other data-less commands below.
            this.InvokeFunction(mcAxId, AxisFunction.MoveHome, WILDCARD_INT);
        }

        public void SetHome(int mcAxId, AxisSetHomeParam param)
        {
            this.Invoke<AxisSetHomeParam>(mcAxId, AxisFunction.SetHome, param);
        }

        public void AbsEncOverflow(int mcAxId, AxisAbsEncOverflowParam param)
        {
            // The method name and the function code differ: AbsEncOverflow invokes
            // AbsEncOverflowHandler.
            this.Invoke<AxisAbsEncOverflowParam>(mcAxId, AxisFunction.AbsEncOverflowHandler, param);
        }

        public void ConfigAxis(int mcAxId, AxisConfigAxisParam param)
        {
            this.Invoke<AxisConfigAxisParam>(mcAxId, AxisFunction.ConfigAxis, param);
        }

        public void ConfigHoming(int mcAxId, AxisConfigHomingParam param)
        {
            this.Invoke<AxisConfigHomingParam>(mcAxId, AxisFunction.ConfigHoming, param);
        }

        public void DefineOptions(int mcAxId, AxisDefineOptionsParam param)
        {
            this.Invoke<AxisDefineOptionsParam>(mcAxId, AxisFunction.DefineOptions, param);
        }

        public void ConfigMonitoring(int mcAxId, AxisConfigMonitoringParam param)
        {
            this.Invoke<AxisConfigMonitoringParam>(mcAxId, AxisFunction.ConfigMonitoring, param);
        }

        public void ConfigKinematics(int mcAxId, AxisConfigKinematicsParam param)
        {
            this.Invoke<AxisConfigKinematicsParam>(mcAxId, AxisFunction.ConfigKinematics, param);
        }

        public void ConfigSlope(int mcAxId, AxisConfigSlopeParam param)
        {
            this.Invoke<AxisConfigSlopeParam>(mcAxId, AxisFunction.ConfigSlope, param);
        }

        #region Control Commands ...
        /// <summary>
        /// The power and error commands in this group take only the axis number and send
        /// WILDCARD_INT as their argument.
        /// </summary>
        public void PowerEnable(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.Enable, WILDCARD_INT);
        }

        public void PowerDisable(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.Disable, WILDCARD_INT);
        }

        public void ErrorDisable(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.ErrorDisable, WILDCARD_INT);
        }

        public void ClearErrors(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.ClearError, WILDCARD_INT);
        }

        public void UserInactive(int mcAxId, AxisUserInactiveParam param)
        {
            // On V3 controllers the mode goes inside the parameter object in a single call.
            // Otherwise two calls are needed: the function is invoked with only WILDCARD_INT, so
            // the mode from param.Mode must first be stored in DefineOptionsReactionUserInactive.
            // If that write throws, the function is never invoked.
            if (mcxCommunication.IsMcxV3)
            {
                this.Invoke<AxisUserInactiveParam>(mcAxId, AxisFunction.UserInactive, param);
            }
            else
            {
                // write the reaction mode as parameter first ...
                this.WriteParameter(mcAxId, AxisParameter.DefineOptionsReactionUserInactive, (Int32)param.Mode);

                // Invoke method
                this.InvokeFunction(mcAxId, AxisFunction.UserInactive, WILDCARD_INT);
            }

        }
        #endregion

        #region Buffer Commands ...
        /// <summary>
        /// Only BufferCreate and BufferWait in this group carry a parameter object; delete and
        /// clear send WILDCARD_INT.
        /// </summary>
        public void BufferCreate(int mcAxId, AxisBufferCreateParam param)
        {
            this.Invoke<AxisBufferCreateParam>(mcAxId, AxisFunction.BufferCreate, param);
        }

        public void BufferDelete(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.BufferDelete, WILDCARD_INT);
        }

        public void BufferClear(int mcAxId)
        {
            this.InvokeFunction(mcAxId, AxisFunction.BufferClear, WILDCARD_INT);
        }

        public void BufferWait(int mcAxId, AxisBufferWaitParam param)
        {
            this.Invoke<AxisBufferWaitParam>(mcAxId, AxisFunction.BufferWait, param);
        }
        #endregion

        #region Control Commands ...
        public void DefineUnits(int mcAxId, AxisDefineUnitsParam param)
        {
            // The type argument is inferred as AxisDefineUnitsParam, the same as the explicit
            // Invoke<T> calls elsewhere.
            this.Invoke(mcAxId, AxisFunction.DefineUnits, param);
        }
        #endregion
        #endregion
        #region Convenience Functions ...

        /// <summary>
        /// SetRefOption 0 with the given position; for example, SetReference(3, 12.5) sends
        /// ReferencePosition 12.5 and option 0 to axis 3, and leaves the shift as a wildcard.
        /// </summary>
        public void SetReference(int mcAxId, double value)
        {
            var setHome = new AxisSetHomeParam
            {
                ReferencePosition = value,
                SetRefOption      = 0, // 0 = Set reference and clear shift value
                ReferenceShift    = WILDCARD_DOUBLE // do not care
            };
            this.SetHome(mcAxId, setHome);
        }

        /// <summary>
        /// Same as SetReference except for SetRefOption 1, which the option comment marks as
        /// setting the position without movement.
        /// </summary>
        public void SetAbsEncoderReference(int mcAxId, double value)
        {
            var setHome = new AxisSetHomeParam
            {
                ReferencePosition = value,
                SetRefOption      = 1, // 1 = Set position directly without movement
                ReferenceShift    = WILDCARD_DOUBLE // do not care
            };
            this.SetHome(mcAxId, setHome);
        }

        /// <summary>
        /// Option 3 uses neither numeric field, so both ReferencePosition and ReferenceShift are
        /// wildcards.
        /// </summary>
        public void ClearAbsEncoderReferenceStatus(int mcAxId)
        {
            var setHome = new AxisSetHomeParam
            {
                ReferencePosition = WILDCARD_DOUBLE, // do not care
                SetRefOption      = 3, // 3 = Invalidate the reference
                ReferenceShift    = WILDCARD_DOUBLE // do not care
            };
            this.SetHome(mcAxId, setHome);
        }

        /// <summary>
        /// This is the mirror of SetReference: the position is the wildcard and only ReferenceShift
        /// carries the value.
        /// </summary>
        public void SetReferenceShift(int mcAxId, double value)
        {
            var setHome = new AxisSetHomeParam
            {
                ReferencePosition = WILDCARD_DOUBLE, // do not care
                SetRefOption      = 2, // 2 = Set only the reference shift
                ReferenceShift    = value
            };
            this.SetHome(mcAxId, setHome);
        }
        #endregion

    }
}
