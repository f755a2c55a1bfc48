/*
 * Fills the master model's configured slave list with the IDs of the master node's slave nodes,
 * skipping blank IDs. It then notifies listeners of ConfigSlaves.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;

namespace FenvoDor.EtherCatJX4.Master.Model.Loader
{
	public class SlaveLoaderService : ISlaveLoaderService
	{
		private IJX4MasterModel Model { get; }

		private IHardwareNode MasterNode { get; }

		public SlaveLoaderService(IJX4MasterModel model, IHardwareNode masterNode)
		{
			Model = model;
			MasterNode = masterNode;
		}

		public bool Load()
		{
			if (Model == null)
			{
				return false;
			}

			// The list is cleared before the node checks, so a missing node or slave collection
			// leaves it empty and Load returns false.
			Model.ConfigSlaves.Clear();
			if (MasterNode == null)
			{
				return false;
			}

			if (MasterNode.SlaveNodes == null)
			{
				return false;
			}



			foreach (var node in MasterNode.SlaveNodes)
			{
				if (!string.IsNullOrWhiteSpace(node.ID))
				{
					Model.ConfigSlaves.Add(node.ID);
				}
			}

			Model.OnPropertyChanged(nameof(Model.ConfigSlaves));
			return true;
		}
	}
}
