/*
 * Immutable value pairing an EtherCAT module type with an optional, nullable module ID text and a
 * PcomId number, all set once by the constructor.
 */
#nullable enable
namespace Solnolia.Common.Hardware.EtherCAT.General.ModulType;

internal readonly struct EtherCatModulInfo : IEtherCatModulInfo
{
    public EtherCatModulInfo(EtherCatModulType modulType, string? modulId, int pcomId)
    {
        ModulType = modulType;
        ModulId = modulId;
        PcomId = pcomId;
    }
    public EtherCatModulType ModulType { get; }
    public string? ModulId { get; }
    public int PcomId { get; }
}
#nullable disable
