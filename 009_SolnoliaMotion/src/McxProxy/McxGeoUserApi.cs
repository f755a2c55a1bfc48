namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// This class provides API functions accessing directly the mcx Geo object class.
    /// </summary>
    public class McxGeoUserApi : McxUserApiBase<GeoFunction, GeoParameter>
    {
        /// <summary>
        /// Creates an instance of this class using the given mcx communication object.
        /// </summary>
        public McxGeoUserApi(McxCommunication mcxCommunication)
            : base(MCObjectClass.Geo, mcxCommunication)
        {}


        /// <summary>
        /// Activates the selected group. This can be done only if the group is not enabled.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>      
        public void Activate(int mcGeoId)
        {
            // WILDCARD_INT goes in the parameter slot because a function call carries no parameter
            // number; the same holds for every InvokeFunction call in this class.
            InvokeFunction(mcGeoId, GeoFunction.Activate, WILDCARD_INT);
        }

        /// <summary>
        /// Deactivates the selected group. This can be done only if the group is not enabled.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        public void Deactivate(int mcGeoId)
        {
            // Same call shape as Activate; only the function code differs, so the controller
            // decides whether the group state allows it.
            InvokeFunction(mcGeoId, GeoFunction.Deactivate, WILDCARD_INT);
        }

        /// <summary>
        /// Enables the power of the selected group. Only possible from status active.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        public void PowerEnable(int mcGeoId)
        {
            // No state check happens on this side; if the group is not active, the outcome is
            // whatever the controller reports back through the call.
            InvokeFunction(mcGeoId, GeoFunction.Enable, WILDCARD_INT);
        }

        /// <summary>
        /// Disables the power of the group.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        public void PowerDisable(int mcGeoId)
        {
            InvokeFunction(mcGeoId, GeoFunction.Disable, WILDCARD_INT);
        }


        /// <summary>
        /// Clears the error state of the group through the same parameterless function call as the
        /// other state changes.
        /// </summary>
        public void ClearErrors(int mcGeoId)
        {
            InvokeFunction(mcGeoId, GeoFunction.ClearError, WILDCARD_INT);
        }


        /// <summary>
        /// Executes a linear movement of the selected group. Only works if the group is enabled and stopped.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        /// <param name="param">The parameter structure for the mcx function.</param>
        public void MoveLinear(int mcGeoId, GeoMoveLinearParam param)
        {
            // The parameter structure is passed as given; no field is checked or filled in here,
            // so every field the controller reads must be set by the caller.
            Invoke(mcGeoId, GeoFunction.MoveLinear, param);
        }


        /// <summary>
        /// Executes an orientation movement of the selected group. Only works if the group is enabled and stopped.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        /// <param name="param">The parameter structure for the mcx function.</param>
        public void MoveOrientation(int mcGeoId, GeoMoveOrientationParam param)
        {
            Invoke(mcGeoId, GeoFunction.MoveOrientation, param);
        }


        /// <summary>
        /// Executes a PtP movement of the selected group. Only works if the group is enabled and stopped.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        /// <param name="param">The parameter structure for the mcx function.</param>
        public void MovePtp(int mcGeoId, GeoMovePtpParam param)
        {
            // Same call path as MoveLinear, with only the function code and parameter type
            // changed.
            Invoke(mcGeoId, GeoFunction.MovePtp, param);
        }


        /// <summary>
        /// Stops the movement of the selected group parameter. Only works if the group is enabled and moving
        /// or is in the "deceleration" state.
        /// </summary>
        /// <param name="mcGeoId">The ID of the corresponding mcx enumeration.</param>
        public void Stop(int mcGeoId)
        {
            // Takes no parameter structure, so the wildcard goes in its place just as for the
            // state changes.
            InvokeFunction(mcGeoId, GeoFunction.Stop, WILDCARD_INT);
        }

    }
}
