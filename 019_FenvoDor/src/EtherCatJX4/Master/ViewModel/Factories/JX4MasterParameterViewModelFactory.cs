/*
 * Creates JX4MasterParameterViewModel instances behind IJX4MasterParameterViewModelFactory. The
 * model, data service and factory set go straight to the constructor, which subscribes to the data
 * service at once.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel.Factories;

namespace FenvoDor.EtherCatJX4.Master.ViewModel.Factories
{
	public class JX4MasterParameterViewModelFactory : IJX4MasterParameterViewModelFactory
	{
		public IJX4MasterParameterViewModel Create(IJX4MasterModel model, IJX4DataService sdoPdoDataService, IJX4MasterFactories masterFactories)
		{
			return new JX4MasterParameterViewModel(model, sdoPdoDataService, masterFactories);
		}
	}
}
