/*
 * Looks up EtherCAT module records by module type, by string id such as "M713" or by numeric id,
 * and returns one shared UNKNOWN record, with an empty id and 0, when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Common.Hardware.EtherCAT.General.ModulType;

public class EtherCatModulInfoProvider
{
    private static IEtherCatModulInfo _unkownModul = new EtherCatModulInfo(EtherCatModulType.UNKNOWN, "", 0);

    private static Dictionary<EtherCatModulType, IEtherCatModulInfo> _modulInfos = InitializeModulInfos();

    private static Dictionary<EtherCatModulType, IEtherCatModulInfo> InitializeModulInfos()
    {
        return new List<IEtherCatModulInfo>
        {
            new EtherCatModulInfo(EtherCatModulType.JX4_BN_EC, "M710", 0xE002),
            new EtherCatModulInfo(EtherCatModulType.JX4_DI16, "M712", 0xE10E),
            new EtherCatModulInfo(EtherCatModulType.JX4_DI32, "M713", 0xE10C),
            new EtherCatModulInfo(EtherCatModulType.JX4_DO16, "M715", 0xE10A),
            new EtherCatModulInfo(EtherCatModulType.JX4_DO32, "M716", 0xE108),
            new EtherCatModulInfo(EtherCatModulType.JX4_DI16DO16, "M717", 0xE102),
        }.ToDictionary(x => x.ModulType);
    }

    public static IEtherCatModulInfo GetModulInfo(string modulId)
    {
        // Scans the dictionary linearly. When nothing matches, FirstOrDefault yields a default
        // pair whose Value is null, and ?? swaps in the unknown record. Example: "M713" finds
        // JX4_DI32.
        var modulInfo = _modulInfos.FirstOrDefault(pair => pair.Value.ModulId.Equals(modulId)).Value ??
                        _unkownModul;

        _ = modulInfo.ModulType;
        return modulInfo;
    }

    public static IEtherCatModulInfo GetModulInfo(int pcomId)
    {
        // Same scan by numeric id; 0xE10C finds JX4_DI32.
        var modulInfo = _modulInfos.FirstOrDefault(pair => pair.Value.PcomId.Equals(pcomId)).Value ??
                        _unkownModul;
        _ = modulInfo.ModulType;
        return modulInfo;
    }

    public static IEtherCatModulInfo GetModulInfo(EtherCatModulType modulType)
    {
        if (modulType == EtherCatModulType.UNKNOWN) return _unkownModul;

        return _modulInfos.TryGetValue(modulType, out var modulInfo) ? modulInfo : _unkownModul;
    }
}
