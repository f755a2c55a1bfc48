/*
 * Wraps an MCCommunication proxy with one method per axis operation, and each method names the
 * operation to the proxy by an axis ID and a fixed numeric function ID. Parameter access splits an
 * AxisParameter value into a parameter set and a parameter number by its decimal digits, then
 * reads or writes through the proxy. Operations with arguments pass a parameter struct to Invoke,
 * and those without go to InvokeFunction. The four reference helpers at the end each build an
 * AxisSetHomeParam and route it through SetHome. The class holds no state besides the proxy, so it
 * imposes no call order of its own.
 */
namespace Solnolia.Common.Jet32.Rpc.MC
{
  public class MCAxisUserAPI
  {
    /// <summary>
    /// Given by the caller and used by every method; this class never replaces it.
    /// </summary>
    private readonly MCCommunication mcProxy;

    public MCAxisUserAPI(MCCommunication mcProxy)
    {
      this.mcProxy = mcProxy;
    }

    public T ReadParameter<T>(int mcAxId, AxisParameter axParam) where T : struct
    {
      // The enum value encodes both IDs: the hundreds and above give the parameter set, and the
      // last two digits give the parameter. A value of 9105 would give set 91 and parameter 5, so
      // parameter numbers range from 0 to 99 within a set.
      int parsetId = (int)axParam / 100;
      int paramId = (int)axParam % 100;
      // int.MaxValue is passed in the index position for a plain parameter; ReadIndexedParameter
      // passes the real index there instead.
      return mcProxy.ReadValue<T>(mcAxId, parsetId, paramId, int.MaxValue);
    }

    public void WriteParameter<T>(int mcAxId, AxisParameter axParam, T value) where T : struct
    {
      int parsetId = (int)axParam / 100;
      int paramId = (int)axParam % 100;
      mcProxy.WriteValue(mcAxId, parsetId, paramId, int.MaxValue, value);
    }

    public T ReadIndexedParameter<T>(int mcAxId, AxisParameter axParam, int idx) where T : struct
    {
      int parsetId = (int)axParam / 100;
      int paramId = (int)axParam % 100;
      // Only set 91 is read with an index. For any other set no call is made and default(T) is
      // returned, for example 0 for an int, which a caller cannot tell from a real zero.
      if (parsetId == 91) // que and slope idx parameters
      { 
        return mcProxy.ReadValue<T>(mcAxId, parsetId, paramId, idx); 
      }

      return default(T);
    }

    public void MovePtp(int mcAxId, AxisMovePtpParam param)
    {
      // Each move, configuration and buffer wrapper below differs only in the fixed function ID
      // and the parameter struct it forwards; the struct is passed as given and is not checked
      // here.
      mcProxy.Invoke(mcAxId, 5, param);
    }

    public void MoveVelocity(int mcAxId, AxisMoveVelocityParam param)
    {
      mcProxy.Invoke(mcAxId, 6, param);
    }

    public void MoveHalt(int mcAxId, AxisMoveHaltParam param)
    {
      mcProxy.Invoke(mcAxId, 7, param);
    }

    public void MoveSpeed(int mcAxId, AxisNewSpeedParam param)
    {
      mcProxy.Invoke(mcAxId, 10, param);
    }

    public void MoveAcceleration(int mcAxId, AxisNewAccelerationParam param)
    {
      mcProxy.Invoke(mcAxId, 11, param);
    }

    public void MoveDeceleration(int mcAxId, AxisNewDecelerationParam param)
    {
      mcProxy.Invoke(mcAxId, 12, param);
    }

    public void MoveHome(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 13);
    }

    public void SetHome(int mcAxId, AxisSetHomeParam param)
    {
      mcProxy.Invoke(mcAxId, 14, param);
    }

    public void AbsEncOverflow(int mcAxId, AxisAbsEncOverflowParam param)
    {
      mcProxy.Invoke(mcAxId, 16, param);
    }

    public void ConfigAxis(int mcAxId, AxisConfigAxisParam param)
    {
      mcProxy.Invoke(mcAxId, 30, param);
    }

    public void ConfigHoming(int mcAxId, AxisConfigHomingParam param)
    {
      mcProxy.Invoke(mcAxId, 34, param);
    }

    public void ConfigMonitoring(int mcAxId, AxisConfigMonitoringParam param)
    {
      mcProxy.Invoke(mcAxId, 35, param);
    }

    public void ConfigKinematics(int mcAxId, AxisConfigKinematicsParam param)
    {
      mcProxy.Invoke(mcAxId, 36, param);
    }

    public void ConfigSlope(int mcAxId, AxisConfigSlopeParam param)
    {
      mcProxy.Invoke(mcAxId, 40, param);
    }

    public void DefineOptions(int mcAxId, AxisDefineOptionsParam param)
    {
      mcProxy.Invoke(mcAxId, 50, param);
    }

    public void PowerEnable(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 51);
    }

    public void PowerDisable(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 52);
    }

    public void ErrorDisable(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 59);
    }

    public void ClearErrors(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 60);
    }

    public void UserInactive(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 63);
    }

    public void BufferCreate(int mcAxId, AxisBufferCreateParam param)
    {
      mcProxy.Invoke(mcAxId, 70, param);
    }

    public void BufferDelete(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 71);
    }

    public void BufferClear(int mcAxId)
    {
      mcProxy.InvokeFunction(mcAxId, 74);
    }

    public void BufferWait(int mcAxId, AxisBufferWaitParam param)
    {
      mcProxy.Invoke(mcAxId, 75, param);
    }

    public void DefineUnits(int mcAxId, AxisDefineUnitsParam param)
    {
      mcProxy.Invoke(mcAxId, 85, param);
    }

    /// <summary>
    /// SetRefOption selects the variant: options 0 and 1 supply a position, 2 supplies a shift, and
    /// 3 supplies neither. Any field not supplied gets double.MaxValue, the same value
    /// MCRpcFunction in this document writes for an absent double.
    /// </summary>
    public void SetReference(int mcAxId, double value)
    {
      var param = new AxisSetHomeParam
      {
        ReferencePosition = value,
        SetRefOption = 0,
        ReferenceShift = double.MaxValue
      };
      SetHome(mcAxId, param);
    }

    public void SetAbsEncoderReference(int mcAxId, double value)
    {
      var param = new AxisSetHomeParam
      {
        ReferencePosition = value,
        SetRefOption = 1,
        ReferenceShift = double.MaxValue
      };
      SetHome(mcAxId, param);
    }

    /// <summary>
    /// Both numeric fields are double.MaxValue here, so only the option value carries information.
    /// </summary>
    public void ClearAbsEncoderReferenceStatus(int mcAxId)
    {
      var param = new AxisSetHomeParam
      {
        ReferencePosition = double.MaxValue,
        SetRefOption = 3,
        ReferenceShift = double.MaxValue,
      };
      SetHome(mcAxId, param);
    }

    public void SetReferenceShift(int mcAxId, double value)
    {
      var param = new AxisSetHomeParam
      {
        ReferencePosition = double.MaxValue,
        SetRefOption = 2,
        ReferenceShift = value
      };
      SetHome(mcAxId, param);
    }
  }
}
