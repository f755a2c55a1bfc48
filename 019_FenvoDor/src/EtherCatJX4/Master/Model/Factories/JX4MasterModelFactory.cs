/*
 * Factory that returns a new, separate JX4MasterModel on each Create call.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model.Factories;

namespace FenvoDor.EtherCatJX4.Master.Model.Factories
{
	public class JX4MasterModelFactory : IJX4MasterModelFactory
	{
		public IJX4MasterModel Create()
		{
			return new JX4MasterModel();
		}
	}
}
