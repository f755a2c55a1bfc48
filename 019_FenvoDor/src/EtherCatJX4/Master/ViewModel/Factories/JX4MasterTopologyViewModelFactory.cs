/*
 * Creates JX4MasterTopologyViewModel instances behind IJX4MasterTopologyViewModelFactory. The
 * constructor subscribes to SetupModeChanged at once, but Init must still be called to fill the
 * tile lists.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Factories
{
	public class JX4MasterTopologyViewModelFactory : IJX4MasterTopologyViewModelFactory
	{
		public IJX4MasterTopologyViewModel Create(IJX4MasterModel model, IRuntimeDataService runtimeDataService, IJX4MasterFactories masterFactories)
		{
			return new JX4MasterTopologyViewModel(model, runtimeDataService, masterFactories);
		}
	}
}
