/*
 * Describes one EtherCAT process data object: direction, index in numeric and hex text form, name,
 * sync manager, entries, exclusions and flags. Only ExcludedBy and Active are settable.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
	public interface IEtherCATPDO
	{
		EtherCATPDOTypeEnum PDOType { get; }

		List<IEtherCATPDOEntry> PDOEntries { get; }

		List<uint> Excludes { get; }

		string ExcludedBy { get; set; }

		uint Index { get; }

		string HexIndex { get; }

		string Name { get; }

        string Sm { get; }

        bool Active { get; set; }

        bool Fixed { get; }

        bool Mandatory { get;  }
    }

    /// <summary>
    /// tx and Inputs share value 0 with TxPdo, and rx and Outputs share value 1 with RxPdo.
    /// </summary>
    public enum EtherCATPDOTypeEnum : int
    {
        TxPdo,
        RxPdo,
        // Names the Hardware Manager (019) uses
        tx = TxPdo,
        rx = RxPdo,
        Inputs = TxPdo,
        Outputs = RxPdo
    };
}
