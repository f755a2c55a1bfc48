/*
 * Builds ECatSubDeviceView instances, either from a sub-module list or as a copy of an existing
 * view; the comparer factory is passed through so that each view creates its own comparer.
 */
using RASClient.Contracts.Model;
using RASClient.Contracts.Model.Factories;
using System.Collections.Generic;

namespace RASClient.Impl.Model.Factories
{
    public class ECatSubDeviceViewFactory : IECatSubDeviceViewFactory
    {
        public IECatSubDeviceView Create(IList<IECatSubModuleView> ecatSubModuleView, IECatSubModuleViewComparerFactory comparer)
        {
            return new ECatSubDeviceView(ecatSubModuleView, comparer);
        }

        public IECatSubDeviceView Create(IECatSubDeviceView source, IECatSubModuleViewComparerFactory comparer)
        {
            return new ECatSubDeviceView(source, comparer);
        }
    }
}
