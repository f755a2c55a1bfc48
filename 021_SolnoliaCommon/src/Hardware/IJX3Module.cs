/*
 * A Jet module that also carries its IO module number.
 */
namespace Solnolia.Common.Hardware
{
	public interface IJX3Module : IJetModule
	{
		int IOModuleNr { get; } 
	}
}
