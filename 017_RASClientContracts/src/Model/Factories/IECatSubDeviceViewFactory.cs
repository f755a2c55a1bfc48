/*
 * Builds sub-device views either from a list of sub-module views or from an existing view, each
 * time with a comparer factory.
 */
using System.Collections.Generic;

namespace RASClient.Contracts.Model.Factories
{
    public interface IECatSubDeviceViewFactory
    {
        IECatSubDeviceView Create(IList<IECatSubModuleView> ecatSubModuleViews, IECatSubModuleViewComparerFactory comparer);

        IECatSubDeviceView Create(IECatSubDeviceView source, IECatSubModuleViewComparerFactory comparer);
    }
}
