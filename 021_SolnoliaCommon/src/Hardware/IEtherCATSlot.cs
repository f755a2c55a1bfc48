/*
 * EtherCAT slot: its name, instance count limits and default module ident.
 */
namespace Solnolia.Common.Hardware
{
	public interface IEtherCATSlot
	{
		string Name { get; }
		uint MinInstances { get; }
		uint MaxInstances { get; }
		uint ModuleIdentDefault { get; }
	}
}
