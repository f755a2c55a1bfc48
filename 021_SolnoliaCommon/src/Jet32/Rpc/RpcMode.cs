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
        WRITE_ORIENTATION_3D
    }
}
