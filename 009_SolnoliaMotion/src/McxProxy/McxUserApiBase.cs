/*
 * A generic base for typed access to one class of motion-control objects over an McxCommunication
 * channel. P is a parameter enum whose integer value packs function × 100 + parameter, and the
 * static splitters unpack it before each read or write. F is a function enum, passed as its
 * integer ID to the invoke calls. Indexed access first asks McxUtilities.IsIndexedFunction whether
 * the function takes an index for this class, and skips the controller when it does not.
 */
using System;

namespace Solnolia.Motion.McxProxy
{
  public class McxUserApiBase<F, P> where F : struct where P : struct
  {
    /// <summary>
    /// Passed as the index for non-indexed reads and as the default sub-ID for InvokeFunction.
    /// </summary>
    public const Int32 WILDCARD_INT = Int32.MaxValue;
    public const Double WILDCARD_DOUBLE = Double.MaxValue;


    protected readonly MCObjectClass mcObjCls;
    protected readonly McxCommunication mcxCommunication;


    /// <summary>
    /// Example: parameter value 9105 gives function 91 and parameter 5. P must be convertible to
    /// Int32, as an enum is, or Convert throws.
    /// </summary>
    static Func<P, Int32> getFunctionId = (P p) => Convert.ToInt32(p)   / 100;
    static Func<P, Int32> getParameterId = (P p) => Convert.ToInt32(p) % 100;


    public McxUserApiBase(MCObjectClass mcObjCls, McxCommunication mcxCommunication)
    {
      this.mcObjCls = mcObjCls;
      this.mcxCommunication = mcxCommunication;
    }


    public bool IsBusy(Int32 mcObjId)
    {
      return mcxCommunication.IsBusy(mcObjCls, mcObjId);
    }


    public T ReadParameter<T>(Int32 mcObjId, P parameter) where T : struct
    {
      Int32 fctId = getFunctionId(parameter);
      Int32 parId = getParameterId(parameter);
      return mcxCommunication.ReadValue<T>(mcObjCls, mcObjId, fctId, parId, McxUserApiBase<F, P>.WILDCARD_INT);
    }


    public void WriteParameter<T>(Int32 mcObjId, P parameter, T value) where T : struct
    {
      Int32 fctId = getFunctionId(parameter);
      Int32 parId = getParameterId(parameter);
      mcxCommunication.WriteValue<T>(mcObjCls, mcObjId, fctId, parId, value);
    }


    public T ReadIndexedParameter<T>(Int32 mcObjId, P parameter, Int32 idx) where T : struct
    {
      Int32 fctId = getFunctionId(parameter);
      Int32 parId = getParameterId(parameter);
      // When the function is not indexed, default(T) is returned without contacting the
      // controller. For the axis class only function 91 qualifies, so 9105 reads element idx while
      // 1203 yields default(T).
      if (McxUtilities.IsIndexedFunction(mcObjCls, fctId))
        return mcxCommunication.ReadValue<T>(mcObjCls, mcObjId, fctId, parId, idx);
      return default(T);
    }


    /// <summary>
    /// Writes the value to the indexed element and returns the value read back from it.
    /// </summary>
    public T WriteIndexedParameter<T>(Int32 mcObjId, P parameter, Int32 idx, T value) where T : struct
    {
      Int32 fctId = getFunctionId(parameter);
      Int32 parId = getParameterId(parameter);
      // Uses the same indexed check as the read, so for a non-indexed function nothing is written
      // and default(T) comes back.
      if (McxUtilities.IsIndexedFunction(mcObjCls, fctId))
      {
        mcxCommunication.WriteValue<T>(mcObjCls, mcObjId, fctId, parId, idx, value);
        return mcxCommunication.ReadValue<T>(mcObjCls, mcObjId, fctId, parId, idx);
      }
      return default(T);
    }


    protected void Invoke<T>(Int32 mcObjId, F mcFctId, T value) where T : struct
    {
      mcxCommunication.Invoke(mcObjCls, mcObjId, Convert.ToInt32(mcFctId), value);
    }


    protected void InvokeFunction(Int32 mcObjId, F mcFctId, Int32 mcSubId = McxUserApiBase<F, P>.WILDCARD_INT)
    {
      mcxCommunication.InvokeFunction(mcObjCls, mcObjId, Convert.ToInt32(mcFctId), mcSubId);
    }


    protected T InvokeAndEvaluate<T>(Int32 mcObjId, F mcFctId, T value) where T : struct
    {
      return mcxCommunication.InvokeAndEvaluate(mcObjCls, mcObjId, Convert.ToInt32(mcFctId), value);
    }


    /// <summary>
    /// Save all MC function parameters to a parameter file.
    /// </summary>
    /// <param name="suffix">Storage suffix</param>
    public void SaveParameterFile(Int32 mcObjId, Int32 suffix)
    {
      // The Setup class is rejected before any communication, with the class name in the exception
      // text.
      if (mcObjCls == MCObjectClass.Setup)
      {
        throw new NotSupportedException("SaveParameterFile not supported for '" + Enum.GetName(typeof(MCObjectClass), mcObjCls) + "'");
      }
      mcxCommunication.SaveParameterFile(mcObjCls, mcObjId, new SaveToFileParam() { suffix = suffix });
    }


    /// <summary>
    /// Restore all MC function parameters to values saved with SaveParameterFile.
    /// </summary>
    /// <param name="suffix">Storage suffix</param>
    public void LoadParameterFile(Int32 mcObjId, Int32 suffix)
    {
      // Mirrors the Setup check in SaveParameterFile, so both file operations accept the same
      // object classes.
      if (mcObjCls == MCObjectClass.Setup)
      {
        throw new NotSupportedException("LoadParameterFile not supported for '" + Enum.GetName(typeof(MCObjectClass), mcObjCls) + "'");
      }
      mcxCommunication.LoadParameterFile(mcObjCls, mcObjId, new LoadFromFileParam() { suffix = suffix });
    }
  }
}
