namespace Solnolia.Common.Jet32.Rpc
{
    /// <summary>
    /// No explicit values: READ_VALUE is 0 and WRITE_ORIENTATION_3D is 11, so inserting a member
    /// shifts every later value.
    /// </summary>
    public enum RpcMode
    {
        READ_VALUE,
        WRITE_VALUE,
        READ_VALUES,
        INVOKE,
        READ_VALUE_BUSY,
        WRITE_VALUE_BUSY,
        INVOKE_EVALUATE,
        WRITE_VALUES,
        READ_POSITION_3D,
        WRITE_POSITION_3D,
        READ_ORIENTATION_3D,
        WRITE_ORIENTATION_3D,

        // The names the motion part (ZenriLix) uses for the same functions.
        ReadValue = READ_VALUE,
        WriteValue = WRITE_VALUE,
        ReadStruct = READ_VALUES,
        Invoke = INVOKE,
        InvokeAndEvaluate = INVOKE_EVALUATE,
        ReadPosition3DValue = READ_POSITION_3D,
        WritePosition3DValue = WRITE_POSITION_3D,
        ReadOrientation3DValue = READ_ORIENTATION_3D,
        WriteOrientation3DValue = WRITE_ORIENTATION_3D,
        ReadValueBusy = READ_VALUE_BUSY,
        WriteValueBusy = WRITE_VALUE_BUSY,
        // ... and the names of its MCX RPC test form (McxProxyRpcTest).
        Get = READ_VALUE,
        Set = WRITE_VALUE,
        GetList = READ_VALUES,
        SetList = WRITE_VALUES,
        Call = INVOKE
    }
}
