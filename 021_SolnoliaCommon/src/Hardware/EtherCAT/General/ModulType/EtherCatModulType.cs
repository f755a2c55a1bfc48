/*
 * Lists module types; the second set of names are aliases that share the first set's values, 0 to
 * 6.
 */
namespace Solnolia.Common.Hardware.EtherCAT.General.ModulType
{
    public enum EtherCatModulType
    {
        UNKNOWN,
        JX4_BN_EC,
        JX4_DI16,
        JX4_DI16DO16,
        JX4_DI32,
        JX4_DO16,
        JX4_DO32,
        // Names the Hardware Manager (019) uses
        None = UNKNOWN,
        BusNode = JX4_BN_EC,
        DI16 = JX4_DI16,
        DI16DO16 = JX4_DI16DO16,
        DI32 = JX4_DI32,
        DO16 = JX4_DO16,
        DO32 = JX4_DO32,
        /// <summary>
        /// Numbering resumes after DO32's 6, so JX4 is 7, Landev 8 and the last member 9.
        /// </summary>
        JX4,
        Landev,
        jetJX4EBC_HD100MOverviewNode
    }
}
