/*
 * Wraps one module info in a JX4ModulViewModel, the tile type that the topology view model creates
 * for every list entry.
 */
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Factories
{
	public class JX4ModulViewModelFactory : IJX4ModulViewModelFactory
	{
		public IJX4ModulViewModel Create(IEtherCatModulInfo modulInfo)
		{
			return new JX4ModulViewModel(modulInfo);
		}
	}
}
