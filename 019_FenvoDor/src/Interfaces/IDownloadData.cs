/*
 * Read-only COM view exposing two int settings, a cyclic time and a multicast number, and nothing
 * else.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	[Guid("0B3DBF99-1254-41d3-87C9-48C642993380"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDownloadData
	{
		int CyclicTime
		{
			get;
		}

		int MulticastNumber
		{
			get;
		}

	}
}
