namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// This class provides API functions accessing directly the mcx Techno object class.
    /// </summary>
    public class McxTechnoUserApi : McxUserApiBase<TechnoFunction, TechnoParameter>
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of this class using the given mcx communication object.
        /// </summary>
        public McxTechnoUserApi(McxCommunication mcxCommunication)
            : base(MCObjectClass.Techno, mcxCommunication)
        {}
        #endregion


        #region Function API

        #region Application

        /// <summary>
        /// Reads a member's parameter from the corresponding technology object.
        /// </summary>
        /// <param name="mcTechnoId">The ID of the corresponding mcx enumeration.</param>
        /// <param name="memberId">The ID of the corresponding member.</param>
        /// <param name="technoParam">The ID of the corresponding mcx enumeration.</param>
        /// <returns>The read value of the parameter.</returns>
        public T ReadMemberParameter<T>(int mcTechnoId, int memberId, TechnoMemberParameter technoParam) where T : struct
        {
            // The enum value encodes class and parameter as class * 100 + parameter. For example,
            // 1203 gives class 12 and parameter 3, so a parameter must stay below 100.
            int mcCls = (int)technoParam / 100;
            int mcPar = (int)technoParam % 100;

            return mcxCommunication.ReadValue<T>(mcObjCls, mcTechnoId, mcCls, mcPar, memberId);
        }


        /// <summary>
        /// Writes a value to a member's parameter.
        /// </summary>
        /// <param name="mcTechnoId">The ID of the corresponding mcx enumeration.</param>
        /// <param name="memberId">The ID of the corresponding member.</param>
        /// <param name="technoParam">The ID of the corresponding mcx enumeration.</param>
        /// <param name="value">The value to be written.</param>
        public void WriteMemberParameter<T>(int mcTechnoId, int memberId, TechnoMemberParameter technoParam, T value) where T : struct
        {
            int mcCls = (int)technoParam / 100;
            int mcPar = (int)technoParam % 100;

            mcxCommunication.WriteValue<T>(mcObjCls, mcTechnoId, mcCls, mcPar, memberId, value);
        }
        #endregion


        #region Function

        /// <summary>
        /// The technology object's state functions follow the same wildcard pattern as the group
        /// API.
        /// </summary>
        public void Activate(int mcTechnoId)
        {
            InvokeFunction(mcTechnoId, TechnoFunction.Activate, WILDCARD_INT);
        }

        public void Deactivate(int mcTechnoId)
        {
            InvokeFunction(mcTechnoId, TechnoFunction.Deactivate, WILDCARD_INT);
        }



        public void PowerEnable(int mcTechnoId)
        {
            InvokeFunction(mcTechnoId, TechnoFunction.Enable, WILDCARD_INT);
        }


        public void PowerDisable(int mcTechnoId)
        {
            InvokeFunction(mcTechnoId, TechnoFunction.Disable, WILDCARD_INT);
        }


        public void ClearErrors(int mcTechnoId)
        {
            InvokeFunction(mcTechnoId, TechnoFunction.ClearError, WILDCARD_INT);
        }


        /// <summary>
        /// The axis parameters are copied into the techno structure, which carries the member ID as
        /// its axisId.
        /// </summary>
        public void MovePtp(int mcTechnoId, int mcMemberId, AxisMovePtpParam param)
        {
            var newParam = new TechnoMovePtpParam
            {
                axisId              = mcMemberId,
                PositioningMode     = param.PositioningMode,  
                TargetPosition      = param.TargetPosition,
                Speed               = param.Speed,
                Acceleration        = param.Acceleration, 
                Deceleration        = param.Deceleration, 
                TargetWindow        = param.TargetWindow
            };

            Invoke(mcTechnoId, TechnoFunction.MovePtp, newParam);
        }


        /// <summary>
        /// Only the listed fields are copied; any other fields of the techno structure keep their
        /// default values.
        /// </summary>
        public void MoveVelocity(int mcTechnoId, int mcMemberId, AxisMoveVelocityParam param)
        {
            var newParam = new TechnoMoveVelocityParam
            {
                axisId              = mcMemberId,
                Direction           = param.Direction,
                TargetSpeed         = param.TargetSpeed,
                Acceleration        = param.Acceleration,
                Deceleration        = param.Deceleration,
            };

            Invoke(mcTechnoId, TechnoFunction.MoveVelocity, newParam);
        }


        public void MoveHalt(int mcTechnoId, int mcMemberId, AxisMoveHaltParam param)
        {
            var newParam = new TechnoMoveHaltParam
            {
                axisId          = mcMemberId,
                HaltMode        = param.HaltMode,
                Deceleration    = param.Deceleration,
            };

            Invoke(mcTechnoId, TechnoFunction.MoveHalt, newParam);
        }

        public void CouplingCouple(int mcTechnoId, TechnoCouplingCoupleParam param)
        {
            // The structure is passed through unchanged; the copy to a local variable has no
            // effect.
            var newParam = param;

            Invoke(mcTechnoId, TechnoFunction.CouplingCouple, newParam);
        }


        public void CouplingDecouple(int mcTechnoId, TechnoCouplingDecoupleParam param)
        {
            var newParam = param;

            Invoke(mcTechnoId, TechnoFunction.CouplingDecouple, newParam);
        }



        public CamEvaluateData EvaluateCam(int mcTechnoId, int mcAxisId, int camId, double masterPosition )
        {
            var param = new TechnoReadCamParam
            {
                axisId           = mcAxisId,
                profileNo        = camId,
                readOption       = 2,
                masterPosition   = masterPosition,
                // The rest is just default values, that do not change the camming itself.

                followerPosition = WILDCARD_DOUBLE,
                segmentNo        = WILDCARD_INT,
                segmentType      = WILDCARD_INT,
                segmentStart     = WILDCARD_DOUBLE,
                option           = WILDCARD_INT,
                masterOffset     = WILDCARD_DOUBLE,
                followerOffset   = WILDCARD_DOUBLE,
                coefficient0     = WILDCARD_DOUBLE,
                coefficient1     = WILDCARD_DOUBLE,
                coefficient2     = WILDCARD_DOUBLE,
                coefficient3     = WILDCARD_DOUBLE,
                coefficient4     = WILDCARD_DOUBLE,
                coefficient5     = WILDCARD_DOUBLE,
                coefficient6     = WILDCARD_DOUBLE,
                coefficient7     = WILDCARD_DOUBLE,
                masterCamRange   = WILDCARD_DOUBLE
            };

            // The controller's reply replaces param, so the fields read below are the evaluated ones.
            param = InvokeAndEvaluate(mcTechnoId, TechnoFunction.CouplingCamRead, param);


            // The result holds only these three fields, taken from the reply.
            return new CamEvaluateData
            {
                followerPosition = param.followerPosition,
                segmentNo        = param.segmentNo,
                masterCamRange   = param.masterCamRange
            };
        }

        #endregion

        #region Testing
        /// <summary>
        /// Sends a real PtP move to object 1, member 4, with fixed values; calling it moves
        /// hardware.
        /// </summary>
        public void Test()
        {
            var param = new AxisMovePtpParam
            {
                PositioningMode = AxisPositioningMode.AbsNormal,
                TargetPosition = 3333,
                Speed = 99.99,
                Acceleration = 111,
                Deceleration = 222,
                TargetWindow = 1.23
            };

            MovePtp(1, 4, param);
        }
        #endregion

        #endregion


        public struct CamEvaluateData 
        {
            public double followerPosition;
            public int    segmentNo;
            public double masterCamRange;
        }

    }
}
