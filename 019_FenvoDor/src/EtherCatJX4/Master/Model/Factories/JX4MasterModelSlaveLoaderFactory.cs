/*
 * Factory that builds a SlaveLoaderService for the given model and master node. Each call returns
 * a new loader, and both arguments are passed on as they are.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories;
using FenvoDor.EtherCatJX4.Master.Model.Loader;


namespace FenvoDor.EtherCatJX4.Master.Model.Factories
{
	public class JX4MasterModelSlaveLoaderFactory : IJX4MasterModelSlaveLoaderFactory
	{
		public ISlaveLoaderService Create(IJX4MasterModel model, IHardwareNode masterNode)
		{
			return new SlaveLoaderService(model, masterNode);
		}
	}
}
