namespace Solnolia.Common.Hardware.EtherCAT.General.ModulType
{
    /// <summary>
    /// JX4 module types. UNKNOWN is the default value.
    /// </summary>
    public enum EtherCatModulType
    {
        UNKNOWN,
        JX4_BN_EC,
        JX4_DI16,
        JX4_DI16DO16,
        JX4_DI32,
        JX4_DO16,
        JX4_DO32
    }
}
