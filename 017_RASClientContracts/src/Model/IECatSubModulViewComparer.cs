using System.Collections.Generic;

namespace RASClient.Contracts.Model
{
    /// <summary>
    /// Compares the modules of two sub device views (ECatSubDeviceView.Equals uses it with SequenceEqual).
    /// </summary>
    public interface IECatSubModulViewComparer : IEqualityComparer<IECatSubModuleView>
    {
    }
}
