/*
 * One EtherCAT PDO entry: index and subindex, text address, bit length and offset, data type and
 * bound STX variable.
 */
namespace Solnolia.Common.Hardware
{
	public interface IEtherCATPDOEntry
	{
		uint Index { get; }

		uint SubIndex { get; }

		string Address { get; set; }

		string BitLen { get; }

		string BitOffset { get; set; }

		string Name { get; set; }

		string DataType { get; }

		string STXVariable { get; set; }

		string ConvertToBytesBits(uint nValue);
	}
}
